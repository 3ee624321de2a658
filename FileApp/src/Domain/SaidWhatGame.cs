/*
 * Listening game that needs internet and takes its clues from word videos. Select keeps only words
 * whose first video's share description contains one of the word's forms as a whole word.
 * GetWrongAnswers takes distractors from SaidWhatQuestionDatabase's usable-word table, keyed by
 * word ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Domain
{
    public class SaidWhatGame : Game
    {
        public override string Key => "saidwhat";
        public override string Subtitle => "Can you hear the correct word based on the context?";
        public override string Title => "Said What?";
        public override bool NeedsInternet => true;
        protected override Type GameViewType => typeof(UI.Pages.SaidWhatGameView);

        public static readonly SaidWhatGame Instance = new SaidWhatGame();

        public override async Task<GameQuestion[]> Select(GameQuestion[] available, int count)
        {
            var result = new List<GameQuestion>();
            foreach (var question in available)
            {
                // Definition
                var video = (await question.Answer.Videos()).FirstOrDefault();
                if (video == null) continue;

                foreach (var form in question.Answer.AllForms)
                {
                    if (video.ShareDescription.ContainsWholeWord(form))
                    {
                        // The description's lines are joined with spaces to form the clue, and
                        // every form of the answer is hidden in it. The Contains check stops a
                        // word that matches several forms from being added twice.
                        question.Definition = new ParameterisedString(video.ShareDescription.ToLines().ToString(" "));
                        question.Definition.Hide(question.Answer.AllForms);
                        if (!result.Contains(question)) result.Add(question);
                    }
                }
            }

            return result.ToArray();
        }

        internal override string[] GetWrongAnswers(Word answer)
        {
            var usables = SaidWhatQuestionDatabase.GetUsableWords();
            var all = usables[answer.ID];

            return all.ToArray();
        }
    }
}
