/*
 * Lets the user choose practice reminder times from the manual reminders. Launch fills Items and
 * either goes forward, with progress shown, or opens the page directly, with progress hidden. Each
 * item tap opens ReminderPopUp and then refreshes the item and HasSelected. Continue records the
 * active reminders and asks for notification permission, topping up reminders if it is granted,
 * then routes by registration and origin.
 */
using System.Linq;
using Domain;
using Zebble.Mvvm;
using Zebble.Device;

namespace VM.Pages
{
    class ReminderTimes : OnboardingBase
    {
        readonly AnalyticsScope OnboardingScope;

        public readonly Bindable<bool> HasSelected;
        public readonly Bindable<bool> IsRegisteredToday;

        public readonly CollectionViewModel<Item> Items;
        public readonly Bindable<bool> HideDoNotAsk;
        public readonly Bindable<bool> IsFromStartUp;

        static User User => UserSession.Current;

        public static Task Launch(bool forward = true, bool isFromStartUp = false)
        {
            if (forward) return Forward<ReminderTimes>(x =>
            {
                x.Progress.Set(1);
                x.PageTitle.Set("Best times to practice?");

                x.IsRegisteredToday.Set(User.IsRegisteredToday());
                x.Items.Replace(Reminder.GetManualReminders());
                // The count is incremented only after navigation completes. The first visit sees 0
                // and the eighth sees 7, so the option is hidden on both. From the ninth visit on,
                // the count is 8 or more and the option shows.
                x.HideDoNotAsk.Set(User.ReminderTimesVisitCount <= 7);
                x.HideProgress.Set(!forward);
                x.IsFromStartUp.Set(isFromStartUp);
                x.UpdateHasSelected();
            });

            return Go<ReminderTimes>(x =>
            {
                x.Progress.Set(1);
                x.PageTitle.Set("Best times to practice?");

                x.IsRegisteredToday.Set(User.IsRegisteredToday());
                x.Items.Replace(Reminder.GetManualReminders());
                x.HideDoNotAsk.Set(User.ReminderTimesVisitCount <= 7);
                x.HideProgress.Set(!forward);
                x.IsFromStartUp.Set(isFromStartUp);
                x.UpdateHasSelected();
            });
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
            User.LastReminderTimesVisitOnLaunch = DateTime.UtcNow;
            User.ReminderTimesVisitCount++;
        }

        static Task UpdateTime(Reminder reminder) => ReminderPopUp.Launch(reminder);

        public async Task TapContinue()
        {
            Analytics.Tapped("Continue");

            // One stage event is recorded per active item with a source, or a single event when
            // none is active.
            if (Items.Any(x => x.Active)) Items.Where(x => x.Active && x.Source != null).Do(x => Analytics.Record(OnboardingScope, x.Source.Value.Stage.ToString()));
            else Analytics.Record(OnboardingScope, "NoRemider");
            Analytics.Record(OnboardingScope, "Continue", new { User.ReminderTimes, User.DontShowReminderTimes });

            var isGranted = await EnumExtensions.IsRequestGranted(Permission.LocalNotifications).ConfigureAwait(false);

            if (!isGranted)
            {
                Analytics.Record("Notification request denied");
            }
            else
            {
                Reminder.TopUp();
            }

            // A registered user who came from preferences and can go back returns there. Otherwise
            // a start-up visit goes home, and every other case goes to AllSet.
            if (UserSession.IsRegistered() && IsFromPreferences.Value && CanGoBack()) await Back();
            else if (IsFromStartUp) await StartUp.GoHome();
            else await AllSet.Launch();
        }

        public Task TapDoNotAsk()
        {
            User.DontShowReminderTimes = true;
            // Unregistered users are sent to sign-up options, whether or not the page came from
            // start-up.
            if (UserSession.IsRegistered()) return IsFromStartUp ? StartUp.GoHome() : AllSet.Launch();
            else return SignUpOptions.Launch();
        }

        void UpdateHasSelected() => HasSelected.Set(User.ReminderTimes.HasValue());

        public class Item : ViewModel<Reminder>
        {
            static ReminderTimes Parent => The<ReminderTimes>();

            /// <summary>
            /// A reminder counts as active only when it is enabled and its time is above zero.
            /// </summary>
            public Bindable<bool> Active => Source.Get(x => x.Enabled && x.Time.TotalSeconds > 0);
            public Bindable<string> AnimationPath => Source.Get(x => $"Reminder/{x.Animation}");
            public Bindable<string> Title => Source.Get(x => $"{x.Title}?");
            /// <summary>
            /// True only for the item at the last index of the parent's list.
            /// </summary>
            public Bindable<bool> IsLastItem => Source.Get(x => Parent.Items.IndexOf(this) == Parent.Items.Count() - 1);

            /// <summary>
            /// The popup is awaited first so that the refresh and HasSelected see the edited
            /// reminder.
            /// </summary>
            public async Task Tap()
            {
                await UpdateTime(Source);
                Source.Refresh();
                Parent.UpdateHasSelected();
            }
        }
    }
}
