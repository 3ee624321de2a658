/*
 * Builds the practice challenge page, with a close icon and hearts counter on the left of the nav
 * bar, a daily progress circle and filter icon on the right, and a review cards deck in the body.
 * Each control binds its look to the view model and hands taps to it. The hearts, progress and
 * filter controls are disabled while the model's TapLock is set. Each navigation to the page shows
 * the offline toast first and then refreshes the deck. The filter handler is static and reaches
 * the page through Instance.
 */
using Domain;
using UI.Modules;
using VM.Pages;

namespace UI.Pages
{
    [CacheView]
    [Css.SourceCode("Views/Practice/Challenge/Challenge.zbl")]
    class Challenge : NavBarPage, ITemplate<VM.Pages.Challenge>
    {
        /// <summary>
        /// Set in both the constructor and OnInitialized, so the static TapFilter always acts on
        /// the latest page built.
        /// </summary>
        public static Challenge Instance { get; private set; }

        public VM.Pages.Challenge Model = ViewModel.The<VM.Pages.Challenge>();

        public ReviewCardsDeck Deck = new ReviewCardsDeck();

        /// <summary>
        /// The count of distinct words due for review among the cards left.
        /// </summary>
        public int ReviewDueSize => ReviewCards.Outstanding.Value;

        public Challenge() => Instance = this;

        /// <summary>
        /// Goes back to the previous page, or opens the challenge when there is none.
        /// </summary>
        public static Task BackOrLaunch() => ViewModel.CanGoBack() ? ViewModel.Back() : ViewModel.Forward<VM.Pages.Challenge>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            // The background is White, or Black when OrIfDark selects the dark colour, and it is
            // bound so it can follow changes.
            Body.Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.White.OrIfDark(Domain.SolveRioColors.Black));

            var close = new XIcon()
                .On(v => v.Tapped, OnBackTapped)
                .Set(x => x.Style.Y = 15);

            // Hidden entirely for Pro sessions because Ignored is bound to Session.Pro. Enabled is
            // bound to the negated TapLock, so a tap is refused while the model holds the lock.
            var hearts = new EarnedHearts()
                .Bind(nameof(EarnedHearts.Of), () => Model.HeartIcon)
                .Bind(nameof(EarnedHearts.Text), () => Model.HeartText)
                .Bind(x => x.Ignored, () => Domain.Session.Pro)
                .On(v => v.Tapped, () => Model.TapEarnedHearts())
                .Bind(x => x.Enabled, () => Model.TapLock, x => !x)
                .Set(x => x.Icon.Stretch = Stretch.Default);

            var progress = new DailyProgress()
                .Bind(x => x.FillPercentage, () => Model.TodayProgress)
                .On(v => v.Tapped, () => Model.TapDailyProgress())
                .Bind(x => x.Enabled, () => Model.TapLock, x => !x);

            var filter = new Icon { Of = "filter" }
                .On(v => v.Tapped, TapFilter)
                .Bind(x => x.Enabled, () => Model.TapLock, x => !x);

            Deck.Id = "Deck";

            // Order matters for placement: close comes before hearts on the left, and progress
            // comes before filter on the right.
            await NavBar.Left.AddRange(new View[] { close, hearts });
            await NavBar.Right.AddRange(new View[] { progress, filter });
            await Body.Add(Deck);
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            Instance = this;
        }

        protected override async Task OnNavigationStarted()
        {
            await VM.Pages.OfflinePopUp.Toast();
            // The toast is awaited first, so the deck reloads only after it returns.
            await Deck.OnNavigationStarted();
        }

        /// <summary>
        /// No automatic back button is added; the close icon takes that role.
        /// </summary>
        protected override bool ShouldAddBack() => false;

        public static async Task TapFilter()
        {
            // An empty deck stops here with an alert, and the model's filter is never asked.
            if (Instance.Deck.IsCompletelyEmpty()) { await Dialogs.Current.Alert("No Words to Review!"); return; }

            // The model returns false when no filter change should apply, and then the deck is
            // left as it is.
            if (!await Instance.Model.TapFilter()) return;

            await Instance.Deck.OnNavigationStarted(true);
        }

        class EarnedHearts : FittedRow
        {
            readonly Regular Label = new Regular().CenterVertically().Width(Length.AutoStrategy.Content);
            public readonly Icon Icon = new Icon();

            /// <summary>
            /// These properties are write-only so they can be bound by name through nameof. Each
            /// forwards the value to the inner icon or label.
            /// </summary>
            public string Of { set => Icon.Of(value); }
            public string Text { set => Label.Text(value); }

            public EarnedHearts() => this.NoAutoFlash();

            public override async Task OnInitializing()
            {
                await base.OnInitializing();
                // The icon is added before the label, so it shows to the left of the text.
                await Add(Icon);
                await Add(Label);
            }
        }

        class DailyProgress : ProgressCircle
        {
            /// <summary>
            /// The circle is 36 units across and drawn with a stroke 3 units wide.
            /// </summary>
            public DailyProgress() => this.Size(36).Set(x => x.StrokeWidth = 3);
        }
    }
}
