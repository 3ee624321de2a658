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
        /// <summary>
        /// Compares the expiry moment with the start of today in UTC, so the deal stays active
        /// through its expiry date.
        /// </summary>
        public bool IsActive => Expiry >= DateTime.UtcNow.Date;
        /// <summary>
        /// Whole days elapsed, rounded down.
        /// </summary>
        public int DaysUsed => (int)DateTime.UtcNow.Subtract(From).TotalDays.RoundDownToNearest(1);
        public int DaysLeft => Days - DaysUsed;

        public long FromMS => (long)From.Subtract(EpochBigBang).TotalMilliseconds;

        /// <summary>
        /// Format is DealId:FromMS:Days:UrlHash, which Parse reads back; Url is not kept, and a
        /// colon in any field breaks the round trip.
        /// </summary>
        public override string ToString() => DealId + ":" + FromMS.ToString() + ":" + Days.ToString() + ":" + UrlHash;

        public static FreeProAgreement Parse(string deal)
        {
            var split = deal.Split(':');

            // Anything other than exactly four parts gives null rather than an exception.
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
    }
}
