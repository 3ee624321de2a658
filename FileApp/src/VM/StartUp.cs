/*
 * Picks the first screen at app start. Run tries each step in order and stops at the first one
 * that navigates. Unregistered users go straight to Start. Others see the consent popups, then
 * possibly payment, membership, language, UI language or reminder pages, and reach Home only if
 * none of these opened.
 */
using System.Threading.Tasks;
using Domain;

namespace VM
{
    using Olive;
    using Pages;
    using Zebble;
    using Zebble.Billing;
    using Zebble.Device;

    class StartUp
    {
        /// <summary>
        /// Set once when the class is first used, so later reads don't look up UserSession.Current
        /// again.
        /// </summary>
        static User User = UserSession.Current;

        public static async Task Run()
        {
            if (await TryStart()) return;

            await TryLaunchConsents();

            if (await IranianPayment.TryLaunch()) return;
            if (await TryLaunchMembership()) return;
            if (await TryLaunchLanguageSelection()) return;
            if (await TryLaunchSelectUILanguage()) return;
            if (await TryLaunchReminderTimes()) return;

            await GoHome();
        }

        static async Task<bool> TryStart()
        {
            if (UserSession.IsRegistered()) return false;

            await Start.Launch();
            return true;
        }

        static async Task<bool> TryLaunchMembership()
        {
            if (BillingContext.Current.HasPro()) return false;
            // Skipped when the last launch visit is dated today or later. This method doesn't
            // update that date.
            if (User.LastMembershipVisitOnLaunch.IsTodayOrFuture()) return false;
            await Membership.Launch("StartUp");
            return true;
        }

        static async Task<bool> TryLaunchLanguageSelection()
        {
            if (User.NativeLanguageCode is not null) return false;
            await LanguageSelection.Launch(isFromStartUp: true);
            return true;
        }

        static async Task<bool> TryLaunchSelectUILanguage()
        {
            // Offered only when supported translations exist and the user has neither seen the
            // reminder nor turned translation on.
            if (!UITranslations.ContainSupportLanguages()) return false;
            if (User.TranslationReminderShown) return false;
            if (User.TranslateUI) return false;

            await SelectUILanguage.Launch(canGoBack: false);
            return true;
        }

        static async Task<bool> TryLaunchReminderTimes()
        {
            if (User.ReminderTimes.HasValue())
            {
                // When reminder times are already chosen, reminders are topped up if notification
                // permission is granted, and startup moves on either way.
                if (await Permission.NotificationPost.IsGranted()) Reminder.TopUp();
                return false;
            }

            if (User.DontShowReminderTimes) return false;
            if (User.LastReminderTimesVisitOnLaunch.IsTodayOrFuture()) return false;

            await ReminderTimes.Launch(forward: false, isFromStartUp: true);
            return true;
        }

        public static async Task GoHome() => await Home.Launch();

        public static async Task TryLaunchConsents()
        {
            await PrivacyConsentPopUp.TryLaunch();
            await FirebaseAnalyticsConsentPopUp.TryLaunch();
        }
    }
}
