/*
 * Models a free Pro period as a deal id, a UTC start and a day count, stored as the string
 * "DealId:FromMS:Days:UrlHash", where FromMS counts milliseconds since the Unix epoch. Parse
 * reverses ToString and returns null unless there are exactly four colon-separated parts. Create
 * starts a new period at the later of now and the latest existing expiry, so periods follow one
 * another. It then appends the agreement to the user's pipe-separated deals, queues a message and
 * saves the user file.
 */
using Olive;
using System;

namespace Domain
{
    public class FreeProAgreement
    {
        static readonly DateTime EpochBigBang = new(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        public string DealId, UrlHash, Url;
        public DateTime From;
        public int Days;

        public DateTime Expiry => From.AddDays(Days);
        public bool IsActive => Expiry >= DateTime.UtcNow.Date;
        /// <summary>
        /// Counts whole elapsed days rounded down, so 2.9 days since From gives 2.
        /// </summary>
        public int DaysUsed => (int)DateTime.UtcNow.Subtract(From).TotalDays.RoundDownToNearest(1);
        public int DaysLeft => Days - DaysUsed;

        public long FromMS => (long)From.Subtract(EpochBigBang).TotalMilliseconds;

        /// <summary>
        /// Url is not written here, so a parsed agreement carries only UrlHash.
        /// </summary>
        public override string ToString() => DealId + ":" + FromMS.ToString() + ":" + Days.ToString() + ":" + UrlHash;

        public static FreeProAgreement Parse(string deal)
        {
            var split = deal.Split(':');

            if (split.Length != 4)
                return null;

            return new FreeProAgreement
            {
                DealId = split[0],
                From = EpochBigBang.AddMilliseconds(split[1].To<long>()),
                Days = split[2].FastToInt(),
                UrlHash = split[3]
            };
        }

        internal static async Task Create(FreeDeal deal, string url)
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
