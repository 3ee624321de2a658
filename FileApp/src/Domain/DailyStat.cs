/*
 * Groups one day's flag files, each stored under the date as yyyy-MM-dd and a path below
 * DailyStat. Challenge reviews and watched-ad counts are also scoped to the current user id, while
 * the remembered and learnt flags are not.
 */
using Olive;
using System;

namespace Domain
{
    class DailyStat
    {
        public const string Suffix = "DailyStat";

        public Int32FlagFile WatchedAds { get; }
        public MultiFlagFile Remembered { get; }
        public MultiFlagFile Learnt { get; }
        public MultiFlagFile ChallengesReview { get; }

        public DailyStat(DateTime date)
        {
            Remembered = new MultiFlagFile(FileName(date), $"{Suffix}/Remembered");
            Learnt = new MultiFlagFile(FileName(date), $"{Suffix}/Learnt");
            // Reads UserSession.Current during construction, so a session must exist first.
            ChallengesReview = new MultiFlagFile(FileName(date), $"{Suffix}/ChallengesReview/{UserSession.Current.UserId}");
            WatchedAds = new Int32FlagFile(FileName(date), $"{Suffix}/WatchedAds/{UserSession.Current.UserId}");
        }

        public static DailyStat Of(DateTime date) => new DailyStat(date);
        private static string FileName(DateTime date) => date.ToString("yyyy-MM-dd");
    }
}
