/*
 * Per-day statistics held in flag files named by the day. Remembered and Learnt are shared per
 * date, while ChallengesReview and WatchedAds also carry the current user id in their key. Of
 * creates a new set of handles on every call.
 */
using Newtonsoft.Json.Linq;
using Olive;
using System;

namespace Domain
{
    public class DailyStat
    {
        public const string Suffix = "DailyStat";

        public Int32FlagFile WatchedAds { get; }

        public MultiFlagFile Remembered { get; }
        public MultiFlagFile Learnt { get; }

        public MultiFlagFile ChallengesReview { get; }

        public DailyStat(DateTime date)
        {
            Remembered = new MultiFlagFile(FileName(date), "DailyStat/Remembered");
            Learnt = new MultiFlagFile(FileName(date), "DailyStat/Learnt");
            // Reads UserSession.Current, so a user session must exist before a DailyStat is built.
            ChallengesReview = new MultiFlagFile(FileName(date), "DailyStat/ChallengesReview/" + UserSession.Current.UserId);
            WatchedAds = new Int32FlagFile(FileName(date), "DailyStat/WatchedAds/" + UserSession.Current.UserId);
        }

        public static DailyStat Of(DateTime date) => new DailyStat(date);

        /// <summary>
        /// Removes the stats of every day: they all sit in the flag folder's DailyStat subfolder.
        /// </summary>
        public static void DeleteAll()
        {
            var folder = new System.IO.DirectoryInfo(System.IO.Path.Combine(StorageManager.Flag.FullName, Suffix));
            if (folder.Exists) folder.Delete(recursive: true);
        }

        /// <summary>
        /// The fixed-width year-month-day form makes file names sort in date order.
        /// </summary>
        static string FileName(DateTime date) => date.ToString("yyyy-MM-dd");
    }
}
