/*
 * Builds a fixed lesson sequence for a single line of a conversation, either its question or one
 * answer. The cards run hear, an optional translation pick, arrange, pronounce, then type. Each
 * card shares the speaker, text and conversation and carries its step number and the total.
 * GetNext ends with null instead of a closing card.
 */
using Olive;
using static Domain.Scenarios;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public class ConversationCards : Cards
    {
        public ConversationCards(Conversation conversation)
        {
            // Every question in the context becomes a translation candidate; SetOptions later
            // drops the correct text.
            Add(conversation, conversation.Asker, conversation.Question, "question", conversation.Context.Conversations.Select(x => x.Question).ToArray());
        }

        public ConversationCards(Conversation.Answer answer)
        {
            Add(answer.Conversation, answer.Person, answer.Text, "answer", answer.Conversation.AnswerTexts);
        }

        void Add(Conversation conversation, Person speaker, string text, string part, string[] translationOptions)
        {
            // Shared by every call of the local Add, so steps are numbered from 1 in enqueue
            // order.
            var counter = 1;

            T Add<T>() where T : ConversationLessonCard, new()
            {
                var result = new T
                {
                    Speaker = speaker,
                    Text = text,
                    Conversation = conversation,
                    Part = part,
                    StepNo = counter++
                };

                Remaining.Enqueue(result);

                return result;
            }

            Add<HearCard>();
            // The translation card exists only when the native language is not English and the
            // session is online.
            if (TranslationEnabled) Add<PickTranslationCard>().SetOptions(translationOptions);
            Add<ArrangeCard>();
            Add<PronounceCard>();
            Add<TypeCard>();

            // Runs after all cards are queued: counter − 1 is 5 with the translation step and 4
            // without.
            Remaining.Do(x => ((ConversationLessonCard)x).TotalCards = counter - 1);
        }

        /// <summary>
        /// A missing native language counts as "en", which turns translation off.
        /// </summary>
        static bool TranslationEnabled => (UserSession.Current.NativeLanguage?.ShortCode ?? "en") != "en" && UserSession.Online.Value;

        /// <summary>
        /// Unlike the base class, running out returns null with no CompletedReviewsCard.
        /// </summary>
        public override Card GetNext()
        {
            var current = Next;

            if (Remaining.TryDequeue(out Next))
            {
                Current = current ?? Next;
                return ShowingCard = Next;
            }

            if (PrepNext()) return GetNext();

            return null;
        }
    }

    public abstract class ConversationLessonCard : Card
    {
        public string Part = "question";
        public Conversation Conversation;
        public string? Text;
        public Person? Speaker;
        public int StepNo, TotalCards;

        /// <summary>
        /// Conversation cards carry no Learning.
        /// </summary>
        protected ConversationLessonCard() : base(default) { }
    }

    public class HearCard : ConversationLessonCard
    {
    }

    public class PickTranslationCard : ConversationLessonCard
    {
        bool Translated;

        public string? Correct, Wrong1, Wrong2;

        public void SetOptions(string[] options)
        {
            // Removes the correct text so neither wrong option repeats it.
            options = options.Except(Text).ToArray();
            // Missing options become empty strings.
            Wrong1 = options.TryGetElement(0, string.Empty);
            Wrong2 = options.TryGetElement(1, string.Empty);
        }

        public async Task<string[]> GetAll()
        {
            await Translate();

            return new[] { Correct, Wrong1, Wrong2 }.Randomize().ToArray();
        }

        async Task Translate()
        {
            // The flag is set before any await, so a repeated GetAll does not translate again; a
            // failed translation is not retried.
            if (Translated) return;
            Translated = true;

            // This card is only created when TranslationEnabled, which is false for a null native
            // language.
            var lang = UserSession.Current.NativeLanguage!;
            Correct = await lang.Translate(Text);
            Wrong1 = await lang.Translate(Wrong1);
            Wrong2 = await lang.Translate(Wrong2);
        }
    }

    public class ArrangeCard : ConversationLessonCard
    {
    }

    public class PronounceCard : ConversationLessonCard
    {
    }

    public class TypeCard : ConversationLessonCard
    {
    }
}
