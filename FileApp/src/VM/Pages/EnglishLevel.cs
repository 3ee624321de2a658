/*
 * Asks for the user's English level from a list of common levels and writes the choice to the
 * session user. SetSelection keeps Selected and each Item's Selected flag in step. Both Launch and
 * NavigationCompleted call it with the user's current level mapped to its common category. Tapping
 * the already selected item continues. Continuing saves the user, then returns to preferences or
 * moves on to the daily goal page.
 */
using Domain;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using UI;

namespace VM.Pages
{
    class EnglishLevel : OnboardingBase
    {
        public readonly AnalyticsScope OnboardingScope;
        public readonly CollectionViewModel<Item> Items;
        public readonly Bindable<LanguageLevel> Selected;

        /// <summary>
        /// Unknown means nothing is picked yet; in that case TapContinue shows a toast instead of
        /// continuing.
        /// </summary>
        public Bindable<bool> HasSelected => Selected.Get(x => x != LanguageLevels.Unknown);

        public static Task Launch()
            => Forward<EnglishLevel>(page =>
            {
                page.Progress.Set(0.68f);
                page.PageTitle.Set("Your English Level?");
                page.PageSubtitle.Set("What is your current level of English?");

                page.Items.Replace(LanguageLevels.Common);
                page.SetSelection(LanguageLevels.MapToCommonCategory(User.LanguageLevel));
            }, PageTransition.SlideHorizontallyFromRight);

        void SetSelection(LanguageLevel level)
        {
            Selected.Set(level);
            // Sets each item's flag to whether its source equals level, so the previously
            // highlighted item is cleared.
            Items.Do(x => x.Selected.Set(level == x.Source));
        }

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(OnboardingScope, "Enter");
            // Repeated each time navigation to this page completes, so the highlight again matches
            // the user's stored level.
            SetSelection(LanguageLevels.MapToCommonCategory(User.LanguageLevel));
        }

        async Task Select(LanguageLevel level)
        {
            if (Selected == level) await TapContinue();
            else SetSelection(level);
        }

        static User User => UserSession.Current;

        public async Task TapContinue()
        {
            if (HasSelected == false)
            {
                Dialogs.Toast("Please select your English level.");
                return;
            }

            Analytics.Record(OnboardingScope, "Continue");

            User.SetLanguageLevel(Selected);

            // Awaited so the save finishes before the level is reported and the next page opens.
            await UserFileStore.Save(forceSave: true);

            Analytics.Record(OnboardingScope, "Lev " + User.LanguageLevel.Class.ToLowerOrEmpty());

            await ContinueNextPage();
        }

        public async Task TapNotSure()
        {
            Analytics.Record(OnboardingScope, "not sure");

            // Not sure falls back to Beginner and goes on without the save that TapContinue
            // performs.
            User.SetLanguageLevel(LanguageLevels.Beginner);

            await ContinueNextPage();
        }

        public async Task ContinueNextPage()
        {
            if (IsFromPreferences) await Back(PageTransition.SlideHorizontallyFromLeft);
            else await DailyGoal.Launch(isFromOnboarding: true);
        }

        public class Item : ViewModel<LanguageLevel>
        {
            static EnglishLevel Parent => ViewModel.The<EnglishLevel>();
            public readonly Bindable<bool> Selected = new();
            public Bindable<string> Level => Source.Get(x => x.Key);
            public Bindable<string> Class => Source.Get(x => x.Class);
            public Bindable<string> Icon => Source.Get(x => "images/icons/brand/" + x.Icon + ".png");
            public Bindable<string> Description => Source.Get(x => x.Description);
            /// <summary>
            /// Selected items use turquoise with white text; unselected ones use the frame color
            /// with a text color that depends on dark mode. InvertedTextColor swaps the two text
            /// colors.
            /// </summary>
            public Bindable<Color> BackgroundColor => Selected.Get<Color>(x => x ? SolveRioColors.Turquoise : SolveRioColors.Frame);
            public Bindable<Color> TextColor => Selected.Get<Color>(x => x ? SolveRioColors.White : UIExtensions.OrIfDark<Color>(SolveRioColors.Grape, SolveRioColors.Eggplant3));
            public Bindable<Color> InvertedTextColor => Selected.Get<Color>(x => x ? UIExtensions.OrIfDark<Color>(SolveRioColors.Grape, SolveRioColors.Eggplant3) : SolveRioColors.White);
            /// <summary>
            /// Looked up through the resolved EnglishLevel page; it is true when this item sits at
            /// the last index, such as index 3 of four items.
            /// </summary>
            public Bindable<bool> IsLastItem => Source.Get(x => Parent.Items.IndexOf(this) == Parent.Items.Count() - 1);

            public Task Tap() => Parent.Select(Source);
        }
    }
}
