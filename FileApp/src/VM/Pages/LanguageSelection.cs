/*
 * Lets the user pick a native language from a searchable list and then routes them onward. Query
 * drives Items: a non-empty query searches languages by name, and an empty one lists every
 * language with a guess from the user's country code placed first. SetSelection keeps Selected and
 * each item's highlight in step, and tapping the item that is already selected acts as Continue.
 * TapContinue saves the choice on the user, starts loading translations, and goes Home, back to
 * preferences, or on to UI language selection.
 */
using System.Linq;
using Domain;
using Zebble.Mvvm;

namespace VM.Pages
{
    class LanguageSelection : OnboardingBase
    {
        public readonly AnalyticsScope OnboardingScope;

        readonly Bindable<bool> IsFromStartUp;
        public readonly Bindable<Language> Selected;

        public readonly Bindable<string> Query;

        /// <summary>
        /// Shows "Select" as the label until a language is chosen.
        /// </summary>
        public Bindable<string> Name => Selected.Get(x => x?.Name ?? "Select");

        public Bindable<bool> CanContinue => Selected.Get(x => x != null);

        /// <summary>
        /// Except removes the guessed language from All, and Prepend puts it back at the front, so
        /// it appears once, first. ExceptNull drops a null guess when the country code gives none.
        /// </summary>
        public CollectionViewModel<Item> Items => Query.Get(x =>
        {
            if (x.HasValue()) return Language.SearchByName(x);

            var guess = CountryHelpers.GuessLanguageByCountryCode(User.CountryCode);
            return Language.All.Except(guess).Prepend(guess).ExceptNull();
        });

        /// <summary>
        /// A second tap on the language that is already selected continues the flow instead of
        /// reselecting it.
        /// </summary>
        async void Select(Language selected)
        {
            if (Selected == selected) await TapContinue();
            else SetSelection(selected);
        }

        static User User => UserSession.Current;

        /// <summary>
        /// Both branches configure the page the same way and differ only in using Go or Forward.
        /// </summary>
        public static Task Launch(bool isFromStartUp = false)
        {
            if (isFromStartUp) return Go<LanguageSelection>(x =>
            {
                x.Progress.Set(.34f);
                x.PageTitle.Set("What is your native language?");

                x.IsFromStartUp.Set(isFromStartUp);
                x.SetSelection(User.NativeLanguage);
                x.HideProgress.Set(isFromStartUp || Session.SmallDevice);
            });

            return Forward<LanguageSelection>(x =>
            {
                x.Progress.Set(.34f);
                x.PageTitle.Set("What is your native language?");

                x.IsFromStartUp.Set(isFromStartUp);
                x.SetSelection(User.NativeLanguage);
                x.HideProgress.Set(isFromStartUp || Session.SmallDevice);
            });
        }

        /// <summary>
        /// Every item compares its own Source with the language, so at most the matching item is
        /// flagged Selected.
        /// </summary>
        void SetSelection(Language language)
        {
            Selected.Set(language);
            Items.Do(x => x.Selected.Set(language == x.Source));
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
        }

        public async Task TapContinue()
        {
            Analytics.Record(OnboardingScope, "Next", new { Selected });
            // The user is written only when the language changes, and translations are shown for
            // any language other than English.
            if (User.NativeLanguage != Selected)
            {
                User.NativeLanguage = Selected;
                User.SeeTranslations = Selected != Language.English;
            }

            // Both loads are started without being awaited, so navigation below does not wait for
            // them.
            Translation.LoadTranslations().GetAwaiter();
            SenseTranslation.Load().GetAwaiter();

            if (IsFromStartUp)
            {
                await Home.Launch();
                return;
            }

            // When opened from preferences, the page returns there and reloads it.
            if (IsFromPreferences)
            {
                await Back();
                await Reload();
            }
            else
            {
                // In the onboarding path, UI translation is switched on before the UI language
                // page opens.
                User.TranslateUI = true;
                await SelectUILanguage.Launch(true);
            }
        }

        public class Item : ViewModel<Language>
        {
            public readonly Bindable<bool> Selected = new();

            static LanguageSelection Parent => The<LanguageSelection>();

            public Bindable<string> Name => Source.Get(x => x.Name);
            /// <summary>
            /// A null language shows a generic icon, and otherwise the flag file is named by
            /// ShortCode.
            /// </summary>
            public Bindable<string> LangFlag => Source.Get(x => x == null ? "Images/Icons/black/language.png" : $"Images/LangFlags/{x?.ShortCode}.webp");

            public Bindable<Color> BackgroundColor => Selected.Get(x => x ? SolveRioColors.Turquoise : SolveRioColors.Frame);
            public void Tap() => Parent.Select((Language)Source);
        }
    }
}
