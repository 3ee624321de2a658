/*
 * Looks up or creates Learning records in the current user's shared map, keyed by word id. Also
 * builds short status texts for a learning: when it is next due for review, and a summary of rank,
 * progress and last recall.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using Zebble;

namespace Domain
{
    static class LearningExtensions
    {
        public static Learning Learning(this Word word)
        {
            if (word == null) return null;

            var allMap = UserSession.Current.Learnings;

            // The first read is lock-free. The second check inside the lock stops two threads from
            // both creating a Learning for the same word.
            if (allMap.TryGetValue(word.ID, out var result)) return result;

            lock (allMap)
            {
                if (allMap.TryGetValue(word.ID, out result)) return result;

                result = Domain.Learning.CreateNew(word);
                UserSession.Current.Learnings[result.WordId] = result;

                return result;
            }
        }

        public static Learning[] Learnings(this IEnumerable<Word> words)
        {
            var all = UserSession.Current.Learnings;

            // The Select runs while the lock is held only because ToArray forces it before the
            // lock is released.
            lock (all)
                return words.Select(v =>
                {
                    if (all.TryGetValue(v.ID, out var existing)) return existing;

                    var newItem = Domain.Learning.CreateNew(v);
                    UserSession.Current.Learnings[newItem.WordId] = newItem;
                    return newItem;
                }).ToArray();
        }

        public static string GetNextReviewNote(this Learning learning)
        {
            if (learning.IsLearnt) return "All done ✓";
            // A learning never remembered, or still in its learning process, shows Continue
            // whatever its due date.
            if (learning.InLearningProcess || learning.RememberCount == 0) return "Continue";

            var dateDue = learning.PracticeDue()?.Date;

            // A missing due date is shown as tomorrow.
            if (dateDue == null) return "Review tomorrow";

            if (dateDue <= LocalTime.Today) return "Review today";
            if (dateDue == LocalTime.Today.AddDays(1)) return "Review tomorrow";
            else return $"Review in {(dateDue.Value.Subtract(LocalTime.Today)).ToNaturalTime(1).ReplaceWholeWord("1", "a", true)}";
        }

        public static string GetDecision(this Learning learning)
        {
            if (learning == null) return string.Empty;

            if (UserSession.Knowledge.Of(learning.Word) == WordKnowledge.AlreadyKnown)
                return "Already knew";

            var favourRank = learning.Word.GetFavouredRank();
            const string RankPrefix = "Rank #";

            // A favoured rank of 0 means none, so the word's own rank is shown.
            var rank = favourRank == 0 ? learning.Word.Rank : favourRank;
            var result = RankPrefix + rank;

            if (learning.DateLastRemembered == null)
                return result + "\nNot remembered yet".OnlyWhen(learning.IsEverLearnt());

            var nextReviewNote = learning.GetNextReviewNote();

            if (learning.DateLastRemembered != LocalTime.Today)
            {
                var progress = $"{learning.GetLearntPercentage()}% | ";
                // Progress is left out at 100%. For example, 60% recalled a day ago gives "60% |
                // Recalled yesterday".
                progress = progress.Unless("100% | ");

                var recalled = learning.RememberCount > 0 ? "Recalled " : "Looked up ";
                var timeAgo = progress + recalled +
                                    learning.DateLastRemembered.Value.ToTimeDifferenceString(1).Replace("1 day ago", "yesterday");

                // When a review note exists, it takes the place of the rank line.
                return nextReviewNote.HasValue() ? timeAgo + "\n" + nextReviewNote : result + "\n" + timeAgo;
            }

            // Remembered today: shows the rank and the review note only.
            return result + "\n" + nextReviewNote;
        }
    }
}
