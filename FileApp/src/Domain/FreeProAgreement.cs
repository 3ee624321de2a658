/*
 * Represents one granted period of free Pro, stored as a colon-separated record of deal id, start
 * in epoch milliseconds, days and URL hash. Create starts the new period at the later of now and
 * the latest existing expiry, appends it to the user's pipe-separated list, sends it to a queue
 * and saves the user file.
 */
using System;
using System.Threading.Tasks;

namespace Domain
{
    class FreeProAgreement
    {
        public string DealId;
        public DateTime From;
        public int Days;
        public string UrlHash;
        public string Url;

        public DateTime Expiry => From.AddDays(Days);
        public bool IsActive => Expiry >= LocalTime.UtcToday;
        public int DaysUsed => (int)LocalTime.UtcNow.Subtract(From).TotalDays.RoundDownToNearest(1);
        public int DaysLeft => Days - DaysUsed;

        public long FromMS => (long)From.Subtract(FreeDeal.EpochBigBang).TotalMilliseconds;

        /// <summary>
        /// Example: deal "tt" starting 1000 ms after the epoch for 7 days gives "tt:1000:7:"
        /// followed by the hash. Url is not written, so parsed agreements have no Url.
        /// </summary>
        public override string ToString() => DealId + ":" + FromMS + ":" + Days + ":" + UrlHash;

        public static FreeProAgreement Parse(string deal)
        {
            var data = deal.Split(':');
            // A record with any other number of fields yields null instead of an agreement.
            if (data.Length != 4) return null;

            return new FreeProAgreement
            {
                DealId = data[0],
                From = FreeDeal.EpochBigBang.AddMilliseconds(data[1].To<long>()),
                Days = data[2].ToInt(),
                UrlHash = data[3],
            };
        }

        public static async Task Create(FreeDeal deal, string url)
        {
            var periodStart = User.Current.GetFreeDeals().MaxOrDefault(x => x.Expiry).Max(DateTime.UtcNow);

            var agreement = new FreeProAgreement
            {
                DealId = deal.Id,
                From = periodStart,
                Days = deal.DaysFree,
                Url = url,
                UrlHash = url.ToIOSafeHash()
            };

            User.Current.FreeDeals = User.Current.FreeDeals.WithSuffix("|") + agreement?.ToString();

            await AmazonSqs.Send(new FreeDealQueueMessage(agreement));
            await UserFile.Save();
        }
    }
}
