/*
 * Sign-up form prefilled from the current user. Continue checks email, name and birth year in a
 * fixed order; on the first failure it records an analytics code and shows a toast. It then stores
 * the name and year on the user, claims the email for registration and opens EnterPin. Keyboard
 * show and hide events set KeyboardIsUp while the page is visited.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Device;
using Zebble.Mvvm;

namespace VM.Pages
{
    class RegistrationForm : OnboardingBase
    {
        readonly AnalyticsScope OnboardingScope;
        public readonly Bindable<string> Email, FirstName, LastName, BirthYear;
        public readonly Bindable<bool> IsAdult;
        public readonly Bindable<bool> KeyboardIsUp;

        public static Task Launch()
        {
            return Forward<RegistrationForm>(x =>
            {
                x.PageTitle.Set("Sign up to SolveRio");
                x.Email.Set(User.Email);
                x.FirstName.Set(User.FirstName);
                x.LastName.Set(User.LastName);
                x.BirthYear.Set(User.BirthYear);
                x.IsAdult.Set(User.IsAdult);
            });
        }

        static User User => UserSession.Current;

        protected override void NavigationStarted()
        {
            base.NavigationStarted();

            // These handlers are removed in LeaveCompleted; without that, each visit would add
            // another pair to the Keyboard events.
            Keyboard.Shown += HideImage;
            Keyboard.Hidden += ShowImage;
        }

        protected override void LeaveCompleted()
        {
            base.LeaveCompleted();

            Keyboard.Shown -= HideImage;
            Keyboard.Hidden -= ShowImage;
        }

        void HideImage() => KeyboardIsUp.Set(true);

        void ShowImage() => KeyboardIsUp.Set(false);

        public async Task Continue()
        {
            if (await OfflinePopUp.Launch()) return;

            Email.Set(Email.Value.ToLowerOrEmpty().Trim());
            // Null input becomes empty through ToLowerOrEmpty and then fails this check.
            if (!Email.Value.IsEmailAddress())
            {
                Analytics.Record(OnboardingScope, "wr_mail");
                Dialogs.Toast("Please enter a valid email address.");
                return;
            }

            if (FirstName.Value.IsEmpty())
            {
                Analytics.Record(OnboardingScope, "nullname");
                Dialogs.Toast("Please enter a valid name.");
                return;
            }

            // DetectYear rewrites the typed text first, and an empty result counts as missing.
            // IsValidAge and the user's age group must then both accept the year.
            BirthYear.Set(BirthYear.Value.DetectYear());
            if (BirthYear.Value.IsEmpty())
            {
                Analytics.Record(OnboardingScope, "nullage");
                Dialogs.Toast("Please enter your birth year.");
                return;
            }

            if (!BirthYear.Value.IsValidAge())
            {
                Analytics.Record(OnboardingScope, "wr_date");
                Dialogs.Toast("Please provide your correct Year of Birth.");
                return;
            }

            if (!User.DoesMatchAgeGroup(BirthYear))
            {
                Analytics.Record(OnboardingScope, "wr_age");
                Dialogs.Toast("Your Age and Age Group does not match!");
                return;
            }

            // The user is updated before the claim, so these values stay set in memory even when
            // the claim fails.
            User.FirstName = FirstName.Value.TrimOrEmpty();
            User.LastName = LastName.Value.TrimOrEmpty();
            User.BirthYear = BirthYear.Value;

            // Any exception from here on is handled by showing the offline popup, whatever its
            // cause.
            try
            {
                Analytics.Record(OnboardingScope, "Next", new { User.BirthYear, User.FirstName, User.GoalMinsPerDay });

                if (!await Authentication.Claim(Email, isLogin: false))
                {
                    Analytics.Record(OnboardingScope, "failed");
                    return;
                }

                if (User.LanguageLevel != LanguageLevels.Beginner)
                {
                    // For users above beginner level, every common word is marked as known and
                    // saved before the pin page opens.
                    CommonKnowledge.Words.Do(x => UserSession.Knowledge.AddToKnew(x));
                    await UserFileStore.Save();
                }

                await EnterPin.Launch(Email, isLogin: false);
            }
            catch (Exception) { await OfflinePopUp.Launch(); }
        }
    }
}
