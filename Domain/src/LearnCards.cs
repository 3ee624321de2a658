/*
 * Builds a learning session. FindAll chooses up to 20 words and up to 10 phrases, with the phrases
 * interleaved among the words. CreateCards emits a LearnCard for each learning and spreads that
 * learning's challenges over the following rounds. The session ends with CompletedLearningCard.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class LearnCards : WordCards
    {
        public LearnCards()
        {
            Learnings = FindAll();
            CreateCards().Do(Remaining.Enqueue);
            EagerLoad();
        }

        Card[] CreateCards()
        {
            // With nothing to learn, the session is a single EmptyCard.
            if (Learnings.None()) return new Card[] { new EmptyCard() };

            var result = new List<Card>();
            var reserves = new List<Card>();

            // Three extra rounds after the last learning flush the reserved challenges.
            for (int i = 0; i < Learnings.Length + 3; i++)
            {
                var newCards = new List<Card>();

                if (i < Learnings.Length)
                {
                    var word = Learnings[i];
                    word.InLearningProcess = true;
                    result.Add(new LearnCard(word));

                    // Six attempts make use of the challenge-type rotation, and only one card per
                    // card class is kept, up to 4.
                    newCards.AddRange(Enumerable.Range(0, 6).Select(x => word.CreateChallenge()).ExceptNull().Distinct(x => x.GetType()).Take(4));
                }

                // Trace: round 0 reserves 4 challenges of w0. Round 1 shows one w0 challenge and
                // one of w1's 4 new ones, then reserves w0's other 3 and w1's other 3.
                if (i >= 1)
                {
                    // Distinct by word allows at most one reserved challenge per word in each
                    // round; the others wait.
                    var newMulti = reserves.Distinct(x => x.Learning.Word).Randomize().ToArray();
                    result.AddRange(newMulti);
                    reserves.Remove(newMulti);

                    var individual = newCards.PickRandom();
                    if (individual != null)
                    {
                        result.Add(individual);
                        newCards.Remove(individual);
                    }
                }

                if (newCards.HasAny()) reserves.AddRange(newCards);
            }

            return result.ExceptNull().Concat(new CompletedLearningCard()).ToArray();
        }

        public static new Learning[] FindAll()
        {
            // Ordered by word rank, so earlier learnings have lower rank values.
            var all = Cards.Knowledge.ToLearn().Where(x => x.IsAvailable())
               .OrderBy(x => x.Word.Rank).ToList();

            // LearnLater words move to the end; if nothing else is left, the flag is cleared.
            if (KnowledgeState.LearnLater.IsSet())
            {
                var relevant = all.Where(x => KnowledgeState.LearnLater.WordsId?.Contains(x.WordId) == true).ToArray();
                all.Remove(relevant);
                if (all.None()) KnowledgeState.LearnLater.Delete();
                all.AddRange(relevant);
            }

            var relevantIds = Words.RelevantWords().Select(x => x.ID).ToHashSet();

            var phrases = all.Where(x => x.Type() == WordType.Phrase).Take(10).ToList();
            var words = all.Where(x => relevantIds.Contains(x.WordId)).Take(20).ToList();

            // Falls back to any words when none are relevant.
            if (words.None())
                words = all.Where(x => x.Type() == WordType.Word).Take(20).ToList();

            for (int i = 1; i <= phrases.Count; i++)
            {
                // Phrase i goes to index 3i − 1, clamped to the list length. Inserting at 2, then
                // 5, then 8 gives two words followed by one phrase, repeated.
                var location = Math.Min(i * 3 - 1, words.Count);
                words.Insert(location, phrases[i - 1]);
            }

            return words.ToArray();

        }
    }
}
