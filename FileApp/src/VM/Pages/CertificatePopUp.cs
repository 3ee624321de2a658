/*
 * Offers a certificate to LinkedIn users with enough progress. TryLaunch checks three conditions
 * before showing the popup: a LinkedIn account, no showing in the last week, and at least 2000
 * words counted across known, started and later lists. NavigationCompleted writes the visit time
 * that the weekly check reads.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Domain;
using SolveRio;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class CertificatePopUp : ModalScreen
    {
        readonly AnalyticsScope NavigationScope = AnalyticsScope.Learn;

        public static async Task<bool> TryLaunch()
        {
            // Only calendar dates are compared, so a visit exactly seven days ago still counts as
            // recent and the popup is skipped.
            if (User.LastCertificationPopupVisit.Date.IsAfterOrEqualTo(DateTime.UtcNow.AddWeeks(-1).Date))
                return false; // Already shown in the past week

            if (!User.HasLinkedInAccount) return false; // User does not have a linkedin account

            if (TotalUncoveredCount < 2000) return false; // Not enough progress

            await ShowPopUp<CertificatePopUp>();
            return true;
        }

        /// <summary>
        /// Sums three separate counts; for example, 1500 known, 400 started and 100 for later reach
        /// exactly 2000, which passes the check above.
        /// </summary>
        static int TotalUncoveredCount => Knowledge.KnownWordIds().Count + Knowledge.StartedLearning().Count() + Knowledge.StartLater().Length;

        static User User => UserSession.Current;

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();

            UserSession.Current.LastCertificationPopupVisit = DateTime.UtcNow;
            Analytics.Record(NavigationScope, "Enter");
        }

        public async Task TapApply()
        {
            Analytics.Record(NavigationScope, "Apply");

            // The downloaded bytes are read as UTF-8 text and used as the certificate id. The
            // popup closes before the browser opens.
            var certId = Encoding.UTF8.GetString(await UserSession.Download(UrlDiscovery.GetCertificationIdUrl(UserSession.Current.UserId).AsUri()));
            await TapClose();
            await Device.OS.OpenBrowser(UrlDiscovery.GetCertificationUrl(certId));
        }

        public Task TapClose() => HidePopUp();
    }
}
