/*
 * Spreads users over minute slots within a month and decides whether an email may be sent to a
 * user. CreateSegment maps the user id's first nine digits onto the minutes of a 28-day span.
 * GetCurrentSegment gives the minutes elapsed since the month began. Matches lets the listed
 * promotional and onboarding types through unconditionally. Any other type needs the user to have
 * been added over seven days ago and last emailed over three days ago.
 */
using Olive;
using System;
using System.Linq;

namespace Domain
{
    public class MonthlyUserSegmentor : IUserSegmentor
    {
        const int TotalMinutesInMonth = 40320; // 28 days = 4 weeks

        public int GetCurrentSegment() => (int)(DateTime.Now - DateTime.Now.GetBeginningOfMonth()).TotalMinutes;

        /// <summary>
        /// Non-digits are skipped, so "ab12c345" becomes 12345 and then 12345 % 40320 = 12345.
        /// </summary>
        public int CreateSegment(string userId) => userId.Where(q => q.IsDigit()).Take(9).ToString("").FastToInt() % TotalMinutesInMonth;

        public bool Matches(int dateAddedEpoch, int lastSendEmailDateEpoch, string lastSendError = "", EmailType emailType = EmailType.ProgressReport)
        {
            switch (emailType)
            {
                case EmailType.Offers: return true;
                case EmailType.Lexi: return true;
                case EmailType.FiftyPercent: return true;
                case EmailType.LifeTime: return true;
                case EmailType.WelcomeEmail: return true;
                case EmailType.Week2: return true;
                case EmailType.YearlyOffer: return true;
                default: return MatchesForDefault(dateAddedEpoch, lastSendEmailDateEpoch);
            }
        }

        /// <summary>
        /// Both epochs must be strictly earlier than midnight seven and three days ago
        /// respectively.
        /// </summary>
        private bool MatchesForDefault(int dateAddedEpoch, int lastSendEmailDateEpoch) => dateAddedEpoch < Epoc(-7) && lastSendEmailDateEpoch < Epoc(-3);

        int Epoc(int addDays) => (int)DateTime.Today.AddDays(addDays).ToUnixTime();
    }
}
