/*
 * Shows a modal with a learnt word's history and lets the user pick when to review it next. The
 * popup's result is the Id of the chosen row. Launch passes the Learning and a flag as Nav params,
 * and InitializeFromMarkup builds eight radio rows. OnInitializing fills the texts, cuts the
 * choice down to two rows for a word not yet remembered, then marks a recommended row from
 * GetNextDelay. ActiveReviewType holds the selected row Id, set by MarkRecommended and
 * RadioTapped. Continue maps it to a scheduling call on the Learning, so each row's Id must equal
 * its field name for the nameof cases to match.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Learn/Challenge/Cards/ReviewPlan.zbl")]
    internal class ReviewPlan : BaseModal
    {
        public TextView Title = new();
        public SolveRioTextView FirstLearnt = new();
        public SolveRioTextView ReviewCount = new();
        public SolveRioTextView NextReviewTitle = new();
        public ScrollView Buttons = new();
        public Row Tomorrow = new(), TwoDays = new(), Week = new(), TwoWeeks = new(), Month = new(),
            Recommended = new(), Never = new(), Remove = new();
        public SolveRioTextView RecommendedText = new();

        /// <summary>
        /// Read from the Nav params on every access rather than stored, so it is null-checked again
        /// in Continue.
        /// </summary>
        Learning Learning { get => Nav.Param<Learning>(nameof(Learning)); }
        bool IsFromReviewCard;
        /// <summary>
        /// Matches no row Id, so if nothing replaces it, Continue falls to its default branch.
        /// </summary>
        string ActiveReviewType = "System suggestion";

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Title.Id("Title");

            FirstLearnt.Id("FirstLearnt");
            FirstLearnt.Translate = true;
            FirstLearnt.Set(x => x.Style.TextAlignment = Alignment.Middle);

            ReviewCount.Id("ReviewCount");
            ReviewCount.Translate = true;
            ReviewCount.Set(x => x.Style.TextAlignment = Alignment.Middle);

            Stack bottomStack = new();

            NextReviewTitle.Id("NextReviewTitle");
            NextReviewTitle.Translate = true;
            NextReviewTitle.CssClass = "title";
            NextReviewTitle.Text("Next review:");

            Buttons.Id("Buttons");

            Stack optionsStack = new();

            Tomorrow.Id("Tomorrow");
            Tomorrow.CssClass = "radio-group";
            Tomorrow.On(x => x.Tapped, TomorrowTapped);
            Canvas tomorrowRadio = new();
            SolveRioTextView tomorrowText = new() { Translate = true, Text = "Review tomorrow" };

            TwoDays.Id("TwoDays");
            TwoDays.CssClass = "radio-group";
            TwoDays.On(x => x.Tapped, TwoDaysTapped);
            Canvas twoDaysRadio = new();
            SolveRioTextView twoDaysText = new() { Translate = true, Text = "Review in 2 days" };

            Week.Id("Week");
            Week.CssClass = "radio-group";
            Week.On(x => x.Tapped, WeekTapped);
            Canvas weekRadio = new();
            SolveRioTextView weekText = new() { Translate = true, Text = "Review in a week" };

            TwoWeeks.Id("TwoWeeks");
            TwoWeeks.CssClass = "radio-group";
            TwoWeeks.On(x => x.Tapped, TwoWeeksTapped);
            Canvas twoWeeksRadio = new();
            SolveRioTextView twoWeeksText = new() { Translate = true, Text = "Review in 2 weeks" };

            Month.Id("Month");
            Month.CssClass = "radio-group";
            Month.On(x => x.Tapped, MonthTapped);
            Canvas monthRadio = new();
            SolveRioTextView monthText = new() { Translate = true, Text = "Review in a month" };

            Recommended.Id("Recommended");
            Recommended.CssClass = "radio-group";
            // Hidden until SetActiveOptions revives it for a delay that none of the fixed rows
            // covers.
            Recommended.Ignored = true;
            Recommended.On(x => x.Tapped, RecommendedTapped);
            Canvas recommendedRadio = new();

            RecommendedText.Id("RecommendedText");
            RecommendedText.Translate = true;

            Never.Id("Never");
            Never.CssClass = "radio-group";
            Never.On(x => x.Tapped, NeverTapped);
            Canvas neverRadio = new();
            SolveRioTextView neverText = new() { Translate = true, Text = "Never, I won't forget it" };

            Remove.Id("Remove");
            Remove.CssClass = "radio-group";
            // Shown only when the word counts as too hard.
            Remove.Ignored = !Learning.Word.IsTooHard();
            Remove.On(x => x.Tapped, RemoveTapped);
            Canvas removeRadio = new();
            SolveRioTextView removeText = new() { Translate = true, Text = "Remove (learn later)", TextColor = SolveRioColors.Violet };

            Center continueContainer = new();
            var continueButton = new SolveRioButton { Text = "Continue" }.On(x => x.Tapped, Continue);

            await Tomorrow.AddRange(new View[] { tomorrowRadio, tomorrowText });
            await TwoDays.AddRange(new View[] { twoDaysRadio, twoDaysText });
            await Week.AddRange(new View[] { weekRadio, weekText });
            await TwoWeeks.AddRange(new View[] { twoWeeksRadio, twoWeeksText });
            await Month.AddRange(new View[] { monthRadio, monthText });
            await Recommended.AddRange(new View[] { recommendedRadio, RecommendedText });
            await Never.AddRange(new View[] { neverRadio, neverText });
            await Remove.AddRange(new View[] { removeRadio, removeText });

            // This stack is the first Stack under Buttons, which ChangeOptionsForLearn and
            // RadioTapped look up to reach every row.
            await optionsStack.AddRange(new View[] { Tomorrow, TwoDays, Week, TwoWeeks, Month, Recommended, Never, Remove });
            await Buttons.Add(optionsStack, false);
            await continueContainer.Add(continueButton, false);
            await bottomStack.AddRange(new View[] { NextReviewTitle, Buttons, continueContainer });

            await Content.AddRange(new View[] { Title, FirstLearnt, ReviewCount });
            await BottomButtons.Add(bottomStack, false);
        }

        /// <param name="learning">is not null</param>
        public static Task<string> Launch(Learning learning, bool isFromReviewCard = false) => Nav.ShowPopUp<ReviewPlan, string>(new { Learning = learning, IsFromReviewCard = isFromReviewCard });

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // Read here because markup initialization does not set it.
            IsFromReviewCard = Nav.Param<bool>(nameof(IsFromReviewCard));

            Title.Text = Learning.Word.ToString();
            // Non-empty lines of the details go to the two text views: the first to FirstLearnt,
            // and each later line overwrites ReviewCount, so the last one wins. For "A\n\nB\nC",
            // FirstLearnt shows "A" and ReviewCount shows "C". A line starting with "Wait!" adds a
            // bottom margin to FirstLearnt whatever its position.
            Learning.GenerateLearningDetails().Split("\n", StringSplitOptions.RemoveEmptyEntries).Do((x, i) =>
            {
                if (x.StartsWith("Wait!"))
                    FirstLearnt.Margin.Bottom(15);
                if (i == 0) FirstLearnt.Text(x);
                else ReviewCount.Text(x);
            });

            // A word never remembered and not opened from a review card is offered as a learn-now
            // choice instead of a schedule.
            if (Learning.RememberCount == 0 && !IsFromReviewCard)
                await ChangeOptionsForLearn();

            // Runs after the learn-mode change, so a recommendation is still marked in either
            // mode.
            await SetActiveOptions();
        }

        async Task ChangeOptionsForLearn()
        {
            NextReviewTitle.Visible(false);
            // Only the labels change; the Ids stay, so Continue still maps these rows to AddToKnew
            // and RememberTomorrow.
            Never.FindDescendent<TextView>().Text("No, add to known").Translate();
            Tomorrow.FindDescendent<TextView>().Text("Yes, learn now").Translate();
            // Ignores every row except Never and Tomorrow.
            await Buttons.FindDescendent<Stack>().AllChildren<Row>().DoAsync(q => q.IgnoredAsync(q.Id != nameof(Never) && q.Id != nameof(Tomorrow)));
        }

        async Task SetActiveOptions()
        {
            // The delay is nullable. A null or unlisted value such as 3 fails every comparison, so
            // the else branch revives the Recommended row with "Review " plus the delay text.
            var nextReviewDay = Learning.GetNextDelay();
            if (nextReviewDay == 1) await MarkRecommended(Tomorrow);
            else if (nextReviewDay == 2) await MarkRecommended(TwoDays);
            else if (nextReviewDay == 7) await MarkRecommended(Week);
            else if (nextReviewDay == 14) await MarkRecommended(TwoWeeks);
            else if (nextReviewDay == 30) await MarkRecommended(Month);
            else
            {
                await Recommended.Revive();
                RecommendedText.Text = "Review " + Learning.GetNextDelayText();
                await MarkRecommended(Recommended);
            }
        }

        async Task MarkRecommended(Row radioCase)
        {
            // Sets the active state on each child, both the radio canvas and the label.
            await radioCase.AllChildren().Do(async v => await v.SetPseudoCssState("active", true));

            var radioCaseTextView = (TextView)radioCase.FindDescendent<TextView>();
            // Appends the translated "(recommended)" to the row's first text view.
            radioCaseTextView.Text += " " + UITranslations.Translate("(recommended)");
            ActiveReviewType = radioCase.Id;
            // Removes rows from the stack. A Tomorrow recommendation drops TwoWeeks, and a Month
            // or custom recommendation drops TwoDays and TwoWeeks.
            if (radioCase == Tomorrow) await TwoWeeks.RemoveSelf();
            if (radioCase == Month || radioCase == Recommended)
            {
                await TwoDays.RemoveSelf();
                await TwoWeeks.RemoveSelf();
            }
        }

        async Task Continue()
        {
            // Leaves the popup open when no Learning was passed.
            if (Learning == null) return;
            // For example, Month schedules 30 days and Remove 180 days. Recommended re-reads the
            // delay and schedules nothing when it is null, but the popup still closes.
            switch (ActiveReviewType)
            {
                case nameof(Tomorrow): Learning.RememberTomorrow(); break;
                case nameof(TwoDays): Learning.RememberNextDays(2); break;
                case nameof(Never): UserSession.Knowledge.AddToKnew(Learning.Word); break;
                case nameof(Week): Learning.RememberNextDays(7); break;
                case nameof(TwoWeeks): Learning.RememberNextDays(14); break;
                case nameof(Month): Learning.RememberNextDays(30); break;
                case nameof(Remove): Learning.RememberNextDays(180); break;
                case nameof(Recommended):
                    var d = Learning.GetNextDelay();
                    if (d == null) break;
                    Learning.RememberNextDays(d.Value); break;
                default:
                    // Any other value, including the initial default, calls IsEverLearnt instead.
                    Learning.IsEverLearnt();
                    break;
            }
            // The Id becomes the result awaited by the caller of Launch.
            await Nav.HidePopUp(ActiveReviewType);
        }

        async Task RadioTapped(string activeRadioType)
        {
            // Only the tapped row's children become active and every other row in the stack is
            // cleared. Removed rows are no longer in the stack, so they are skipped.
            ActiveReviewType = activeRadioType;
            foreach (var item in Buttons.FindDescendent<Stack>().AllChildren<Row>())
                await item.AllChildren().Do(async v => await v.SetPseudoCssState("active", item.Id == activeRadioType));
        }

        /// <summary>
        /// Each handler passes its row's field name, which equals the Id set in
        /// InitializeFromMarkup.
        /// </summary>
        async Task TomorrowTapped() => await RadioTapped(nameof(Tomorrow));
        async Task TwoDaysTapped() => await RadioTapped(nameof(TwoDays));
        async Task WeekTapped() => await RadioTapped(nameof(Week));
        async Task TwoWeeksTapped() => await RadioTapped(nameof(TwoWeeks));
        async Task MonthTapped() => await RadioTapped(nameof(Month));
        async Task RecommendedTapped() => await RadioTapped(nameof(Recommended));
        async Task NeverTapped() => await RadioTapped(nameof(Never));
        async Task RemoveTapped() => await RadioTapped(nameof(Remove));
    }
}
