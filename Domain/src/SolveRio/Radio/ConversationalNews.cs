/*
 * A radio programme in which two randomly chosen people talk about a news story. The constructor
 * picks both people from Current.People and fixes one voice for each. Initialize sets the story,
 * and GeneratePrompt builds the chat prompt from their names, the story and a word list. SetVoice
 * then matches each returned fragment's speaker name to the chosen voice.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using static Domain.Scenarios;

namespace SolveRio.Radio
{
    class ConversationalNews : RadioProgramme
    {
        readonly Person Teller;
        readonly Person Friend;

        readonly Dictionary<string, string> Voices;
        readonly string[] Words;
        string OriginalNews;

        static Random Random = new Random((int)DateTime.UtcNow.Ticks);

        public ConversationalNews()
        {
            // Only people whose GetVoice(0, 0.9) result contains "Studio" qualify, and Distinct on
            // that value keeps one person per voice, so Teller and Friend never share it.
            var people = Current.People.Where(x => x.GetVoice(0, 0.9).Contains("Studio")).Distinct(x => x.GetVoice(0, 0.9)).ToArray();
            Teller = people.PickRandom();
            Friend = people.Except(Teller).PickRandom();

            // The first GetVoice argument is drawn from -8 to 7, since Next excludes its upper
            // bound. The second is 0.75 plus NextDouble()/5 rounded to two places, so it falls
            // between 0.75 and 0.95; for example 0.613 gives 0.1226, rounded to 0.12, so 0.87.
            // ToDictionary throws if both people have the same Name.
            Voices = new[] { Teller, Friend }.ToDictionary(x => x.Name, x => x.GetVoice(Random.Next(-8, 8), 0.75 + Math.Round(Random.NextDouble() / 5, 2)));
        }

        protected override Task Initialize()
        {
            OriginalNews = "...";
            return Task.CompletedTask;
        }

        internal override string GeneratePrompt()
        {
            return $@"{Teller.Name} has read the following news story, and is telling their friend ({Friend.Name}) about it.
Generate the transcript (under 200 words) of a fictional conversation between them.
Include personal opinions, disagreements, banter and teasing to make it sound dramatic and lively. Do not include laughs or things like 'haha', 'ehem', etc.
Within the conversation, use these words: {Words.ToString(", ")}.
The audience is a beginner English learner at level A1 with a very limited vocabulary. So only use very simple English words.

{GetGptOutputDefinition($"either {Teller.Name} or {Friend.Name}")}{OriginalNews}";
        }

        /// <summary>
        /// A speaker name that matches neither person gets the dictionary default, null, as its
        /// voice id.
        /// </summary>
        protected override void SetVoice(SpokenFragment fragment) => fragment.GoogleVoiceId = Voices.GetOrDefault(fragment.SpeakerName);
    }
}
