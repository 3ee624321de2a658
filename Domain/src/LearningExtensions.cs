/*
 * Finds or creates the Learning for words in the current session's dictionary, and formats review
 * status text for a learning. The lookups lock the dictionary, matching the lock Serialize takes.
 * RememberNextDays shifts a learning's last-remembered day so that its next review falls a chosen
 * number of days ahead.
 */
using Olive;
using System;
using System.Linq;

namespace Domain
{
    public static class LearningExtensions
    {
        public static Learning Learning(this Word word)
        {
            if (word == null) return null;
            var all = UserSession.Current.Learnings;

            // Fast path for the common case where the learning already exists.
            Learning result;
            lock (all) if (all.TryGetValue(word.ID, out result)) return result;

            lock (all)
            {
                // While locking the dictionary, anything else waiting to acquire the lock will be blocked.
                // So we have to retest after obtaining the lock, because some other thread could have added the 
                // item while this thread was blocked waiting for the lock.
                if (all.TryGetValue(word.ID, out result)) return result;

                result = Domain.Learning.CreateNew(word);
                UserSession.Current.Learnings[result.WordId] = result;
                return result;
            }
        }

        public static Learning[] Learnings(this System.Collections.Generic.IEnumerable<Word> words)
        {
            var all = UserSession.Current.Learnings;

            // The whole batch runs under a single lock, and any missing learnings are created and
            // stored as they are met.
            lock (all)
            {
                // ToArray forces the lazy Select to run while the lock is still held; without it,
                // creation would happen after the lock is released.
                return words.Select(v =>
                {
                    if (all.TryGetValue(v.ID, out var result)) return result;

                    result = Domain.Learning.CreateNew(v);
                    UserSession.Current.Learnings[result.WordId] = result;
                    return result;
                }).ToArray();
            }
        }

        public static string GetNextReviewNote(this Learning learning)
        {
            // Checks run in order, so a learnt item reports done even if it is still marked as
            // being in the learning process.
            if (learning.IsLearnt()) return "All done ✓";
            if (learning.InLearningProcess) return "Continue";
            if (!learning.EverLearnt()) return "Continue";

            return GetNextReviewDate(learning);
        }

        public static string GetNextReviewDate(Learning learning)
        {
            DateTime? date = learning.PracticeDue()?.Date;

            // A learning with no due date is reported as due tomorrow.
            if (date == null) return "Review tomorrow";

            if (date <= DateTime.Today) return "Review today";
            if (date == DateTime.Today.AddDays(1)) return "Review tomorrow";

            // A whole-word "1" is replaced by "a", so a natural-time text of "1 week" reads "a
            // week".
            return "Review in " + date.Value.Subtract(DateTime.Today).ToNaturalTime(1).ReplaceWholeWord("1", "a", true);
        }

        public static string GetDecision(this Learning learning)
        {
            if (learning == null) return string.Empty;

            // Explicit knowledge marks take precedence over any review history.
            if (UserSession.Knowledge.Of(learning.Word) == WordKnowledge.Knew)
                return "Already knew";

            if (UserSession.Knowledge.Of(learning.Word) == WordKnowledge.ToLearn && learning.NeverLearnt())
                return "Should learn";

            var result = "Rank " + learning.Word.DefaultRankText();

            // With no recall date, only the rank is shown, plus "Not remembered yet" when the word
            // was ever learnt.
            if (!learning.DateLastRemembered().HasValue)
                return result + "\nNot remembered yet".OnlyWhen(learning.EverLearnt());

            string nextReview = learning.GetNextReviewNote();

            // When the word was recalled today, the rank and next review are shown instead of the
            // last-recall text.
            if (learning.DateLastRemembered() != DateTime.Today)
            {
                // The percentage prefix is dropped at exactly 100%.
                string lastText = (learning.GetLearntPercentage() + "% | ").Unless("100% | ") +
                  (learning.EverLearnt() ? "Recalled " : "Looked up ") +
                  learning.DateLastRemembered()?.ToTimeDifferenceString(1).Replace("1 day ago", "yesterday");

                return nextReview.HasValue() ? lastText + "\n" + nextReview : result + "\n" + lastText;
            }
            else return result + "\n" + nextReview;
        }

        public static void RememberNextDays(this Learning @this, int delayDay)
        {
            if (@this.NeverLearnt()) return;

            // Sets DayLastRemembered so that it plus GetNextDelay() equals today's day number plus
            // delayDay. For example, day 100 with delayDay 3 and a delay of 5 gives 98.
            @this.DayLastRemembered = (short)(Domain.Learning.CurrentDayNumber() + delayDay - @this.GetNextDelay());
            UserSession.Current.Learnings[@this.WordId] = @this;
        }
    }
}
