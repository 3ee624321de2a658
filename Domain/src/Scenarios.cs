/*
 * Loads the scenario catalogue once from embedded JSON into the static Current instance. It links
 * the parts into a tree of categories, contexts and challenges, plus conversations and their
 * answers. The static constructor deserializes both files, then Inflate sets back-references and
 * builds lookups keyed by full references, which join a category's reference with a context's and
 * a challenge's. Knowledge records a learner's progress as lists of completed items at each level.
 * It folds completed children into their parent, drops children a parent already covers, and
 * converts that state to and from a '$'-separated text form.
 */
using Newtonsoft.Json;
using Olive;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Domain
{
    public partial class Scenarios
    {
        /// <summary>
        /// Set by the static constructor. Conversation's Asker initializer reads it while the
        /// second file is still being deserialized.
        /// </summary>
        public static Scenarios Current;

        Person[] friends;
        /// <summary>
        /// Both maps are keyed by FullReference and built in Inflate; Knowledge resolves references
        /// through them.
        /// </summary>
        Dictionary<string, Context> Contexts;
        Dictionary<string, Challenge> Challenges;
        public Conversation[] Conversations { get; private set; }

        [JsonProperty("people")]
        public Person[] People { get; set; }

        /// <summary>
        /// Computed on first access and cached in friends. It needs People to be loaded and matches
        /// Role by exact text.
        /// </summary>
        [JsonIgnore]
        public Person[] Friends => friends ??= People.Where(x => x.Role == "your friend").ToArray();

        [JsonProperty("categories")]
        public Category[] Categories { get; set; }

        static Scenarios()
        {
            Current = "Scenarios.json".ReadEmbeddedFile().DeserializeJson<Scenarios>();
            // This must come after Current is assigned, because each Conversation's Asker field
            // initializer reads Current.People during deserialization.
            Current.Conversations = "ScenarioQAs.json".ReadEmbeddedFile().DeserializeJson<Conversation[]>();
            // Inflate needs both Categories and Conversations to be present, so it runs last.
            Current.Inflate();
        }

        private void Inflate()
        {
            // Back-references are set first, because FullReference depends on them and the
            // dictionaries below are keyed by it.
            Categories.Do(c =>
            {
                c.Contexts.Do(x =>
                {
                    x.Category = c;
                    x.Challenges.Do(n => n.Context = x);
                });
            });

            // ToDictionary throws on a repeated full reference. For example, two contexts 'ki'
            // under category 'ho' would both give 'hoki'.
            Contexts = Categories.SelectMany(x => x.Contexts).ToDictionary(x => x.FullReference, x => x);
            Challenges = Contexts.Values.SelectMany(x => x.Challenges).ToDictionary(x => x.FullReference, x => x);

            // If a conversation's 'r' value names no context, the indexer throws and the type
            // fails to initialize.
            Conversations.Do(v => v.Context = Contexts[v.ContextReference]);

            // A context with no conversations keeps a null Conversations array.
            Conversations.GroupBy(x => x.Context).Do(v =>
            {
                // GroupBy keeps the file order, so each context's array lists its conversations in
                // the order they appear in the file.
                var c = v.Key;
                var f = new List<Conversation>();
                f.AddRange(v);

                c.Conversations = f.ToArray();
            });

            // This throws if two people share a Name. The next line throws if a challenge's 'n'
            // value names nobody in People.
            var people = People.ToDictionary(x => x.Name, x => x);
            Challenges.Values.Do(v => v.Person = people[v.Name]);
        }

        public void Validate()
        {
            // A missing reference defaults to the first two characters of the name, lowercased; a
            // category named 'Home' gets 'ho'.
            Categories.Where(x => x.Reference.IsEmpty()).Do(x => x.Reference = x.Name.Left(2).ToLower());
            Contexts.Values.Where(x => x.Reference.IsEmpty()).Do(x => x.Reference = x.Name.Left(2).ToLower());

            // Empty challenge references are filled from the index passed by Do plus one, so the
            // first one filled becomes '1'.
            foreach (var item in Contexts.Values)
                item.Challenges.Where(x => x.Reference.IsEmpty()).Do((x, i) => x.Reference = (i + 1).ToString());

            // The first category or context whose reference is not exactly two characters throws.
            // Challenge references have no length rule.
            Categories.Where(x => x.Reference.Length != 2)
                .Do(x => throw new CriticalDataException("2 chars: " + x.Reference + " | " + x.Name));

            Contexts.Values.Where(x => x.Reference.Length != 2)
                .Do(x => throw new CriticalDataException("2 chars: " + x.Reference + " | " + x.Name));

            DuplicateReferences();
        }

        void DuplicateReferences()
        {
            // Checks category references, context full references and challenge full references in
            // turn, and throws on the first value found more than once.
            foreach (var list in new[] { Categories.Select(v => v.Reference), Contexts.Keys, Challenges.Keys })
            {
                foreach (var item in list.GroupBy(v => v).Where(v => v.HasMany()))
                    throw new CriticalDataException("Duplicate ref:" + item.Key);
            }
        }

        public class Category
        {
            [JsonProperty("ref")]
            public string Reference { get; set; }

            [JsonProperty("cat")] public string Name { get; set; }

            [JsonProperty("ctx")] public Context[] Contexts { get; set; }

            /// <summary>
            /// Rebuilds the array on each access by flattening the challenges of every context.
            /// </summary>
            [JsonIgnore] public Challenge[] Challenges => Contexts.SelectMany(v => v.Challenges).ToArray();
        }

        public class Challenge
        {
            [JsonProperty("ref")] public string Reference { get; set; }

            [JsonProperty("n")] public string Name { get; set; }
            [JsonProperty("t")] public string Title { get; set; }
            [JsonProperty("b")] public string Backstory { get; set; }
            [JsonProperty("d")] public string Do { get; set; }
            [JsonProperty("w")] public string Words { get; set; }
            [JsonProperty("s")] public string Starter { get; set; }

            /// <summary>
            /// Set by Inflate to the person whose Name equals this challenge's 'n' value. ImageUrl,
            /// Party and the prompts all dereference it.
            /// </summary>
            [JsonIgnore] public Person Person { get; set; }

            [JsonIgnore] public Context Context;

            /// <summary>
            /// Category 'ho', context 'ki' and challenge '3' give 'hoki3'. This needs Context,
            /// which Inflate sets.
            /// </summary>
            [JsonIgnore] public string FullReference => Context.FullReference + Reference;

            public string ImageUrl() => Person.ImageUrl();

            [JsonIgnore]
            public string Party => Person.ToString();

            public string GenerateWordsPrompt()
            {
                return GetPromptContext() + "your task: Return a comma-separated list of 150 English words comprising the teaching vocabulary for this lesson. They should be the words that the student should likely need to learn or practice in accomplishing this role-playing challenge.";
            }

            public string BackstoryWithName()
            {
                // Tries the pronouns in list order, replaces only the first one present, then
                // returns. 'his', 'His' and 'Her' become the name plus "'s", while 'her' becomes
                // the bare name. For Name 'Ella', 'Her phone broke.' becomes "Ella's phone broke."
                foreach (var reference in "He,She,Her,His,him,he,she,his,her".Split(',').Where(v => Backstory.ContainsWholeWord(v, true)))
                    return Backstory.ReplaceWholeWord(reference, Name + (reference.IsAnyOf("his", "His", "Her") ? "'s" : ""), true);
                return Backstory;
            }

            string GetPromptContext()
            {
                // The shared lead-in for GenerateWordsPrompt. It appends the person's statement,
                // the backstory and the Do instruction, then ends with a blank line before the
                // task text.
                return "context: I am creating content for an English teaching lesson. The student's English CEFR level is A1. The lesson is in the form of a role-play challenge. The student is given the following scenario (related to " + Name + "): \n" +
                    Person.Statement() + ". " + Backstory + " " + Do + "\n\n";
            }

            public Word[] GetWords()
            {
                // A null Words value counts as empty. Each comma-separated entry is looked up with
                // Words.ByText, and entries for which it returns null are dropped.
                return Words.OrEmpty().Split(',').Select(Domain.Words.ByText).ExceptNull().ToArray();
            }
        }

        public class Context
        {
            [JsonIgnore] public Category Category;

            /// <summary>
            /// Assigned only by Inflate's grouping. It stays null for contexts without
            /// conversations, which is why the code that reads it calls OrEmpty.
            /// </summary>
            [JsonIgnore] public Conversation[] Conversations;

            [JsonProperty("ref")] public string Reference { get; set; }

            [JsonProperty("name")] public string Name { get; set; }

            [JsonProperty("free")] public bool IsFree { get; set; }

            [JsonProperty("chl")] public Challenge[] Challenges { get; set; }

            /// <summary>
            /// Needs Category, which Inflate sets. Category 'ho' and context 'ki' give 'hoki',
            /// which is both the key in the Contexts map and the image file name.
            /// </summary>
            [JsonIgnore] public string FullReference => Category.Reference + Reference;

            public string ImageUrl() => SolveRio.ConfiguredEndpoints.Of("cdn", "https://cdn.example") + "/scenarios/" + FullReference + ".webp";

            /// <summary>
            /// The requested fields r, q and a match Conversation's JSON keys. Fixing r to this
            /// FullReference lets Inflate attach the generated entries back to this context.
            /// </summary>
            public string GenerateQnAsPrompt()
            {
                return "context: I am creating content for an English teaching lesson. The student's English CEFR level is A1.\n\n" +
                    "objective: I need a list of common questions and answers reflecting simple typical English conversations in the context of '" + Name + "'.\n\n" +                    
                    "your task: Return a JSON array of 10 objects, each with 3 fields:\nr: The fixed value of '" + FullReference + "'\nq: A brief question that someone might ask in the context of '" + Name + "'.\n" +
                    "a: A string array for common possible answers to that question. Try to include all common scenarios (no more than 5).";
            }

            /// <summary>
            /// Builds the prompt from Name alone, without using any reference data.
            /// </summary>
            public string GenerateImagePrompt()
            {
                return "objective: I want to generate an AI image to visualise a scene representing a '" + Name + "' space. The image should represent it as cleanly and simply as possible, usable as a background photo.\n\n" +
                    "your task: Generate the description of the image in less than 60 words. It should only include simple words so it's suitable an input prompt for an AI-based text-to-image transformer. Return no explanation, just the response text.";
            }
        }

        public class Conversation
        {
            /// <summary>
            /// Lazy caches for Ref and Answers. Keeping one Answers array per conversation lets
            /// Knowledge compare answers by reference, since Answer defines no equality of its own.
            /// </summary>
            string hash;
            Answer[] answers;

            [JsonIgnore] public Context Context;
            [JsonProperty("r")] public string ContextReference { get; set; }
            [JsonProperty("q")] public string Question { get; set; }
            [JsonProperty("a")] public string[] AnswerTexts { get; set; }
            /// <summary>
            /// Evaluated when the object is created during deserialization, so Current must already
            /// hold People. Each conversation gets its own pick from the people whose Role is 'your
            /// friend'.
            /// </summary>
            [JsonIgnore] public Person Asker = Current.People.Where(v => v.Role == "your friend").PickRandom();
            [JsonIgnore] public string Translation;

            /// <summary>
            /// A hash of the question text, so two conversations with the same question share a Ref
            /// and therefore a video file name.
            /// </summary>
            [JsonIgnore] public string Ref => hash ??= Question.ToIOSafeHash();

            public string VideoUrl() => SolveRio.ConfiguredEndpoints.Of("cdn", "https://cdn.example") + "/scenarios/video/" + Ref + ".mp4";
            
            public Answer[] Answers => answers ??= CreateAnswers();

            Answer[] CreateAnswers()
            {
                var result = AnswerTexts.Select(v => new Answer(this, v)).ToArray();
                result.Do((x, i) =>
                {
                    // Takes the first person, in People order, whose Name occurs anywhere in the
                    // answer text and who is not the asker. This is a plain substring test, so
                    // 'Eli' also matches inside 'Elijah'.
                    x.Person = Current.People.Where(v => x.Text.Contains(v.Name)).FirstOrDefault(c => c != Asker);

                    // Falls back to a random friend, retrying until the pick differs from the
                    // asker.
                    while (x.Person == null || x.Person == Asker)
                        x.Person = Current.Friends.PickRandom();
                });

                return result;
            }

            public class Answer
            {
                public readonly Conversation Conversation;
                public readonly string Text;
                public readonly string Key;
                public Person Person;
                public string Translation;

                public Answer(Conversation conversation, string answer)
                {
                    Conversation = conversation;
                    Text = answer;
                    // The key hashes 'question|answer', so the same answer text under different
                    // questions gets different keys. Question reads through Conversation, which
                    // must therefore be assigned first.
                    Key = (Question + "|" + Text).ToIOSafeHash();
                }

                public string Question => Conversation.Question;

                public Person Asker => Conversation.Asker;

                public string ImageUrl() => Conversation.Context.ImageUrl();
            }
        }

        public class Knowledge
        {
            /// <summary>
            /// Invoked each time Compress marks a context complete, once per context; if it is
            /// null, nothing is called.
            /// </summary>
            public static Action ReloadScenarios;

            public List<Context> ChallengeContexts;

            public List<Context> ConversationContexts;

            public List<Conversation> Conversations;

            public List<Challenge> Challenges;

            public List<Conversation.Answer> Answers;

            /// <summary>
            /// Each argument is a comma-separated list of references: full references for
            /// challenges and contexts, Ref hashes for conversations and Key hashes for answers.
            /// Compress runs at the end so the parsed state is normalized.
            /// </summary>
            public Knowledge(string challenges, string challengeContexts = null, string conversationContexts = null, string conversations = null, string answers = null)
            {
                Challenges = Relevant(Current.Challenges.Values, challenges, x => x.FullReference);
                ChallengeContexts = Relevant(Current.Contexts.Values, challengeContexts, x => x.FullReference);
                ConversationContexts = Relevant(Current.Contexts.Values, conversationContexts, x => x.FullReference);
                Conversations = Relevant(Current.Conversations, conversations, x => x.Ref);
                Answers = Relevant(Current.Conversations.SelectMany(v => v.Answers), answers, x => x.Key);

                Compress();
            }

            static List<T> Relevant<T>(IEnumerable<T> available, string list, Func<T, string> reference)
            {
                // A null or empty list yields a new empty list.
                if (list.IsEmpty()) return new();

                // Empty entries are skipped and repeats collapse. References that match nothing
                // are ignored, and results follow the order of available rather than the input.
                var picked = new HashSet<string>(list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));

                return available.Where(x => picked.Contains(reference(x))).ToList();
            }

            /// <summary>
            /// The method group binds to the one-argument Completed(Context), so a category is done
            /// only when every context is in one of the two context lists.
            /// </summary>
            public bool Completed(Category category)
               => category.Contexts.All(Completed);

            /// <summary>
            /// Checks children rather than the context lists. With isConversation set, a context
            /// without conversations counts as complete, because OrEmpty yields an empty sequence
            /// and All returns true for it.
            /// </summary>
            public bool Completed(Context context, bool isConversation)
            {
                if (isConversation is false)
                    return context.Challenges.All(x => Completed(x));
                else
                    return context.Conversations.OrEmpty().All(x => Completed(x));
            }

            public bool Completed(Context context)
                => ChallengeContexts.Contains(context) || ConversationContexts.Contains(context);

            /// <summary>
            /// Each overload also accepts a completed parent, which is what lets Compress drop the
            /// children of completed parents without losing progress.
            /// </summary>
            public bool Completed(Challenge challenge)
                => Challenges.Contains(challenge) || ChallengeContexts.Contains(challenge.Context);

            public bool Completed(Conversation conversation)
                => Conversations.Contains(conversation) || ConversationContexts.Contains(conversation.Context);

            /// <summary>
            /// Recurses into the conversation check, so an answer is also complete when its
            /// conversation's context is in ConversationContexts.
            /// </summary>
            public bool Completed(Conversation.Answer answer)
                => Answers.Contains(answer) || Completed(answer.Conversation);

            void Compress()
            {
                // Promotion runs before pruning, so children that complete a parent are removed in
                // the same pass.
                WhenAllChildrenAreDoneConsiderParentDone();
                WhenParentIsDoneDontTrackChildren();
            }

            void WhenAllChildrenAreDoneConsiderParentDone()
            {
                // For contexts
                foreach (var item in Current.Contexts.Values.Except(ChallengeContexts))
                    if (Challenges.ContainsAll(item.Challenges))
                    {
                        // A context joins ChallengeContexts once every one of its challenges is in
                        // Challenges.
                        ChallengeContexts.Add(item);
                        ReloadScenarios?.Invoke();
                    }

                foreach (var item in Current.Conversations.Except(Conversations))
                    if (Answers.ContainsAll(item.Answers))
                    {
                        // Conversations are promoted before contexts are examined below, so a
                        // conversation completed here can complete its context in the same call.
                        Conversations.Add(item);
                    }

                // A context with null Conversations is skipped here.
                foreach (var item in Current.Contexts.Values.Except(ConversationContexts))
                    if (item.Conversations != null && Conversations.ContainsAll(item.Conversations))
                    {
                        ConversationContexts.Add(item);
                        ReloadScenarios?.Invoke();
                    }
            }

            void WhenParentIsDoneDontTrackChildren()
            {
                // Removes answers of completed conversations, challenges of completed challenge
                // contexts, and conversations of completed conversation contexts. The Completed
                // overloads still report these items through their parent.
                Answers.Remove(Conversations.SelectMany(x => x.Answers));
                Challenges.Remove(ChallengeContexts.SelectMany(x => x.Challenges));
                Conversations.Remove(ConversationContexts.SelectMany(x => x.Conversations.OrEmpty()));
            }

            public static Knowledge Parse(string input)
            {
                // Null becomes empty and falls through to the '$' form, producing empty progress.
                input = input.OrEmpty();
                // A '|' selects the alternative form: '|'-separated items with exactly one colon,
                // where only the part before the colon is used as a challenge full reference and
                // unknown ones are dropped. 'hoki1:x|hoki2:y' marks challenges hoki1 and hoki2 as
                // done.
                if (input.Contains("|"))
                    return new(
                        input.Split('|').Trim().Select(x => x.Split(':')).Where(x => x.Length == 2)
                            .Select(x => Current.Challenges.GetOrDefault(x.First())).ExceptNull()
                            .Select(x => x.FullReference).ToString(",")
                       );

                // Otherwise the input is the Serialize form, '$'-separated 'key:list' pairs. A
                // repeated key makes ToDictionary throw, and a missing key gives null, which
                // Relevant turns into an empty list.
                var data = input.Split(new[] { '$' }).Trim().Select(x => x.Split(new[] { ':' })).Where(v => v.Length == 2)
                    .ToDictionary(x => x[0], x => x[1]);


                return new(data.GetOrDefault("ch"), data.GetOrDefault("chx"), data.GetOrDefault("cox"), data.GetOrDefault("co"), data.GetOrDefault("an"));
            }

            /// <summary>
            /// Each list is sorted, so equal progress always serializes to the same string. An
            /// empty list gives a segment such as 'ch:', which Parse reads back as an empty list.
            /// </summary>
            public string Serialize() => "ch:" + Challenges.Select(v => v.FullReference).OrderBy(x => x).ToString(",") +
                "$chx:" + ChallengeContexts.Select(x => x.FullReference).OrderBy(x => x).ToString(",") +
                "$cox:" + ConversationContexts.Select(x => x.FullReference).OrderBy(x => x).ToString(",") +
                "$co:" + Conversations.Select(x => x.Ref).OrderBy(x => x).ToString(",") +
                "$an:" + Answers.Select(x => x.Key).OrderBy(x => x).ToString(",");

            /// <summary>
            /// A null challenge is not added, but Compress still runs.
            /// </summary>
            public void Done(Challenge challenge)
            {
                if (challenge != null)
                    Challenges.Add(challenge);

                Compress();
            }

            public void Done(Conversation.Answer answer)
            {
                if (answer != null)
                    Answers.Add(answer);

                Compress();
            }

            /// <summary>
            /// Marks a whole conversation done directly, without its answers; Compress then prunes
            /// any of its answers already recorded.
            /// </summary>
            public void Done(Conversation item)
            {
                if (item != null)
                    Conversations.Add(item);

                Compress();
            }
        }
    }
}
