/*
 * Lets the user choose between English and their native language for the app's own text, or skips
 * the choice when no supported translation exists. When opened with canGoBack, the page is pushed
 * within onboarding and continues to the English level step. Otherwise it replaces the current
 * page, hides the progress bar and continues home.
 */
namespace VM.Pages
{
    using Domain;
    using System;
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Mvvm;

    partial class SelectUILanguage : OnboardingBase
    {
        public readonly AnalyticsScope OnboardingScope = new AnalyticsScope("OB09 | Select UI Language");

        public readonly Olive.Bindable<string> NativeLanguageName = new Olive.Bindable<string>();
        public readonly Olive.Bindable<bool> UseNative = new Olive.Bindable<bool>();
        /// <summary>
        /// Always the inverse of UseNative, so the two options stay mutually exclusive.
        /// </summary>
        public Olive.Bindable<bool> UseEnglish => UseNative.Get(x => !x);

        bool CanGoBack;

        public static Task Launch(bool canGoBack)
        {
            if (UITranslations.ContainSupportLanguages())
            {
                Action<SelectUILanguage> init = x =>
                {
                    x.Progress.Set(.5f);
                    x.LottieFile.Set("Onboarding/AppUILanguage.json");
                    x.PageTitle.Set("Preferred App Language?");
                    x.NativeLanguageName.Set(User.NativeLanguage?.Name);
                    x.UseNative.Set(User.TranslateUI);
                    x.HideProgress.Set(!canGoBack);

                    x.CanGoBack = canGoBack;
                };

                return canGoBack ? ViewModel.Forward<SelectUILanguage>(init) : ViewModel.Go<SelectUILanguage>(init);
            }
            else
            {
                // Without translations, English is forced before moving on.
                UserSession.Current.TranslateUI = false;

                return EnglishLevel.Launch();
            }
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();

            // Do NOT call Save() here
            User.TranslationReminderShown = true;
            OnboardingScope.Record("Enter");
        }

        static User User => UserSession.Current;

        public void TapEnglish()
        {
            // The assignment updates the user setting and returns the value, so the bindable and
            // the setting change together.
            UseNative.Set(User.TranslateUI = false);
        }

        public void TapNative()
        {
            UseNative.Set(User.TranslateUI = true);
        }

        public Task TapContinue()
        {
            // An empty name is logged when no native language is set.
            OnboardingScope.Record(UseNative ? "native" : "english", new { NativeLanguage = User.NativeLanguage?.Name ?? "" });
            OnboardingScope.Record("Next");
            return CanGoBack ? EnglishLevel.Launch() : VM.StartUp.GoHome();
        }
    }
}
