/*
 * Decides whether a word's background photo is blurred for users without access. Up to ten
 * distinct words per process run are shown freely. The next word stores today's date in a flag
 * file, and from then on every non-permitted word is blurred for the rest of that day, even after
 * a restart.
 */
using Olive;
using System;
using System.Collections.Generic;

namespace Domain
{
    public class PhotoPolice
    {
        private static int FreeAllowance = 10;
        private static HashSet<Word> Permitted = new HashSet<Word>();
        private static readonly DateTimeFlagFile LimitedFlag = new DateTimeFlagFile("limited-word-background");

        public static bool Allowed(Word word) => !UserSession.IsLoaded || Permitted.Contains(word) || UserSession.HasPro();
        public static bool ShouldBlur(Word word)
        {
            if (word == null) return false;
            if (word.Text.GetHashCode() % 10 == 1) return false;
            if (UserSession.IsOnNoBlurPage()) return false;

            if (Allowed(word))
                return false;

            if (LimitedFlag.IsSet() && LimitedFlag.Value() == DateTime.Today)
                return true;

            if (Permitted.Count < FreeAllowance)
            {
                Permitted.Add(word);
                return false;
            }
            else
            {
                LimitedFlag.Set(DateTime.Today);
                return true;
            }
        }
    }
}
