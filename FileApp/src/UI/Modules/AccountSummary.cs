/*
 * Builds the account summary header: a name prompt, an avatar with the total count of uncovered
 * words, a two-part progress bar, and three tappable category counts. InitializeFromMarkup creates
 * and styles the views, then attaches them. OnInitializing and OnInitialized each register a
 * callback through NowAndOnPageRevisiting. The first stamps the two bindables with new values. The
 * second decides whether the name prompt shows and recomputes the counts and bar widths from
 * Knowledge. Tapping a count opens a word list built from that category's words, and the total and
 * the name button open their own pages.
 */
using UI;
namespace UI.Modules
{
    using Domain;
    using Zebble;

    internal class AccountSummary : Spacer
    {
        public Zebble.Stack NameBox = new();
        public Row AvatarRow = new();
        public BigTitle UncoveredTextView = new();
        public Row ProgressRow = new();
        public Zebble.Canvas Known = new();
        public Zebble.Canvas Learning = new();
        public AccountSummary.Button KnewCount = new();
        public AccountSummary.Button ToLearnCount = new();
        public AccountSummary.Button LearningCount = new();
 
        /* For triggering the refresh whenever the page is shown */
        readonly Olive.Bindable<DateTime> Showing = new();

        /* For triggering the refresh whenever a item in the list is modified */
        readonly Olive.Bindable<Guid> Model = new();

        /// <summary>
        /// Every view is created and configured before any Add call. Children then go into their
        /// inner containers first (middle1, fittedmiddle1, stack1) before those containers join
        /// their rows. The last AddRange attaches the four sections in top-to-bottom order:
        /// NameBox, AvatarRow, ProgressRow and row2.
        /// </summary>
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            AutoFlash = false;
            this.Bind(_ => _.BackgroundColor, () => SolveRioColors.Grape);
            Style.Padding.Top(5f);
            NameBox.Id = "NameBox";
            PrimaryButton primarybutton1 = new PrimaryButton
            {
                Text = "Hi there! What's your name?", Translate = true
            }.Set(_ => _.Style.Margin.Bottom(15f)).On(_ => _.Tapped, AccountInfoTapped).Bind(_ => _.BackgroundColor, () => SolveRioColors.Violet).Set(_ => _.Style.BorderRadius = 0f);
            AvatarRow.Id = "AvatarRow";
            AvatarRow.Set(_ => _.Style.Margin.Bottom(15f));
            UserAvatarWithSelection userAvatarWithSelection1 = new UserAvatarWithSelection().Set(_ => _.Style.Margin.Right(15f)).Set(_ => _.Xxl = true).Set(_ => _.Circle = true);
            Middle middle1 = new();
            Bold bold1 = new Bold().Bind(_ => _.TextColor, () => SolveRioColors.White).Set(_ => _.Style.Height(50))
.Set(_ => _.Text = "Words\nUncovered").Set(_ => _.Translate = true).Set(_ => _.Wrap = true).Set(_ => _.Lg = true).On(_ => _.Tapped, TotalUncoveredTapped);
            FittedMiddle fittedmiddle1 = new();
            UncoveredTextView.Id = "UncoveredTextView";
            UncoveredTextView.TextAlignment = Zebble.Alignment.Center; UncoveredTextView.Xxxxl = true;
            BigTitle __bigTitle1 = UncoveredTextView.On(_ => _.Tapped, TotalUncoveredTapped).Bind(_ => _.TextColor, () => SolveRioColors.White).Set(_ => _.Style.Width = Length.AutoStrategy.Content);
            // ClipChildren and the 3f border radius keep the two coloured canvases inside the
            // rounded track. The violet track shows through wherever their combined width falls
            // short of 100%.
            ProgressRow.Id = "ProgressRow"; ProgressRow.ClipChildren = true;
            ProgressRow.Bind(_ => _.BackgroundColor, () => SolveRioColors.Violet).Set(_ => _.Style.Margin.Bottom(12f)).Set(_ => _.Style.Height = 7).Set(_ => _.Style.BorderRadius = 3f);
            Known.Id = "Known";
            Zebble.Canvas Known1 = Known.Bind(_ => _.BackgroundColor, () => SolveRioColors.Turquoise).Set(_ => _.Style.Height = 7);
            Learning.Id = "Learning";
            Zebble.Canvas Learning1 = Learning.Bind(_ => _.BackgroundColor, () => SolveRioColors.Violet2).Set(_ => _.Style.Height = 7);
            Row row2 = new();
            KnewCount.Id = "KnewCount"; KnewCount.TextAlignment = Zebble.Alignment.Left;
            AccountSummary.Button accountsummary_Button2 = KnewCount.Bind(_ => _.TextColor, () => SolveRioColors.Turquoise).On(_ => _.Tapped, KnewTapped);
            Stack stack1 = new();
            ToLearnCount.Id = "ToLearnCount"; ToLearnCount.TextAlignment = Zebble.Alignment.Center;
            AccountSummary.Button accountsummary_Button3 = ToLearnCount.Bind(_ => _.TextColor, () => SolveRioColors.Violet).On(_ => _.Tapped, ToStartTapped);
            LearningCount.Id = "LearningCount"; LearningCount.TextAlignment = Zebble.Alignment.Center;
            AccountSummary.Button accountsummary_Button4 = LearningCount.Bind(_ => _.TextColor, () => SolveRioColors.Violet2).On(_ => _.Tapped, DueTapped);
            await middle1.Add(bold1);
            await fittedmiddle1.Add<Zebble.View>(__bigTitle1);
            // The To Learn and Started counts stack in the right-hand column, and the Knew count
            // sits alone on the left of row2.
            await stack1.AddRange(new Zebble.View[]{accountsummary_Button3, accountsummary_Button4});
            await NameBox.Add(primarybutton1);
            await AvatarRow.AddRange(new Zebble.View[]{userAvatarWithSelection1, middle1, fittedmiddle1});
            await ProgressRow.AddRange(new Zebble.View[]{Known1, Learning1});
            await row2.AddRange(new Zebble.View[]{accountsummary_Button2, stack1});
            await AddRange(new Zebble.View[]{NameBox, AvatarRow, ProgressRow, row2});
        }

        /// <summary>
        /// Small, bottom-aligned, wrapping text, so the label and number of each count can break
        /// onto two lines.
        /// </summary>
        public class Button : Regular
        {
            public Button()
            {
                this.Sm()
                .TextAlignment(Zebble.Alignment.Bottom)
                .Wrap(true);
            }
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            await NowAndOnPageRevisiting(async () =>
            {
                // Hides NameBox unless RequestName returns true, so the prompt appears only for
                // accounts that still need a name.
                await NameBox.IgnoredAsync(!RequestName());

                UIWorkBatch.RunSync(UpdateTabDetails);
            });
        }

        /// <summary>
        /// Each count comes from Knowledge, and total is their sum, which UncoveredTextView shows.
        /// The two canvas widths are each count's share of that total. For example, known 30,
        /// learning 10 and notStarted 60 give a total of 100, so Known gets 30% and Learning 10%,
        /// and the remaining 60% is the track colour. "N0" formats whole numbers with group
        /// separators and no decimals.
        /// </summary>
        private void UpdateTabDetails()
        {
            var known = Knowledge.KnownWordIds().Count();
            var learning = Knowledge.StartedLearning().Count();
            var notStarted = Knowledge.StartLater().Length;
            var total = known + learning + notStarted;

            KnewCount.Text = $"{"Knew".Translate()} {known.ToString("N0")}";
            LearningCount.Text = $"{"Started".Translate()} {learning.ToString("N0")}";
            ToLearnCount.Text = $"{"To Learn".Translate()} {notStarted.ToString("N0")}";
            UncoveredTextView.Text = $"{total.ToString("N0")}";

            Known.Style.Width = known.AsPercentageOf(total).Percent();
            Learning.Style.Width = learning.AsPercentageOf(total).Percent();
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // Writing a new time and a new Guid on every run gives both bindables a changed value,
            // so anything bound to them is notified.
            await NowAndOnPageRevisiting(() =>
            {
                Showing.Value = DateTime.UtcNow;
                Model.Value = Guid.NewGuid();
                return Task.CompletedTask;
            });
        }

        /// <summary>
        /// True only for a non-child account with an empty first name whose DateAdded is before the
        /// start of the previous UTC day. Accounts created yesterday or today are therefore not
        /// prompted.
        /// </summary>
        static bool RequestName() => !UserSession.Current.IsChild && UserSession.Current.FirstName.IsEmpty()
        && UserSession.Current.DateAdded < DateTime.UtcNow.Date.AddDays(-1);

        Task DueTapped()
        {
            return VM.Pages.WordsList.LaunchByUserLearning(new Domain.WordList("Learning",
                Knowledge.StartedLearning().Select(x => x.Word).ToArray(), null));
        }

        /// <summary>
        /// Takes the words from the session's Known collection rather than from Knowledge, which
        /// supplies the Knew count.
        /// </summary>
        Task KnewTapped()
        {
            return VM.Pages.WordsList.LaunchByUserLearning(new Domain.WordList("Known",
                UserSession.Current.Known.Words().ToArray(), null));
        }

        Task ToStartTapped()
        {
            return VM.Pages.WordsList.LaunchByUserLearning(new Domain.WordList("Not started",
                Knowledge.StartLater().Select(x => x.Word).ToArray(), null));
        }

        Task TotalUncoveredTapped()
        {
            return VM.Pages.WordListFullMap.Launch();
        }

        Task AccountInfoTapped()
        {
            return VM.Pages.AccountInfoPopUp.Launch();
        }
    }
}
