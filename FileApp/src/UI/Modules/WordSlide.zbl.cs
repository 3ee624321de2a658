using Domain;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;
using Zebble.Plugin;

namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    public class WordSlide : RecyclerCarouselSlide<Learning>
    {
        public Stack SlidItem;
        public TextView cardText;
        public TextView Remember, TestMe, Lookup;
        public SpannableTextView ProgressView, Result;
        public Row DecisionRow;
        readonly Bindable<string> RememberedText = new Bindable<string>();
        /// <summary>
        /// Static, so the offline-warning counter is shared by every slide instance.
        /// </summary>
        static int ActionsSinceWarned = 0;
        /// <summary>
        /// Cut-off date for the offline rule: until the end of this day CanUse only warns, and
        /// after it CanUse blocks the action.
        /// </summary>
        static DateTime OnlinePoliceStartDate = new DateTime(2020, 5, 15);
        /// <summary>
        /// Kept per slide instance, so the well-done toast is limited to once a day per slide
        /// object.
        /// </summary>
        DateTime LastDaySaidWellDone;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

			ClipChildren = false;
			SlidItem = new Stack { Id = "SlidItem", CssClass = "Slid", AutoFlash = false };

			var header = new Row { CssClass = "row-header" };
			var rank = new TextView { CssClass = "rank" }.Bind("Text", Item, w => "#" + w.Word.Rank);
			var remove = new TextView { CssClass = "remove", Text = "✕" }.On(x => x.Tapped, MoreOptionTapped);
			cardText = new TextView { Id = "cardText", CssClass = "word-text" }.Bind("Text", Item, x => x?.Word.ToString());
			ProgressView = new SpannableTextView { Id = "ProgressView" }.Bind("SpannableText", Item, x => x?.VisualizeProgress());

			var stretch = new Stack { CssClass = "stretch" };
			var topPush = new Canvas { CssClass = "push" };
			var center = new Center();
			var speaker = new SpeakerIcon();
			var phonetic = new SpannableTextView { CssClass = "phonetic" }.Bind("SpannableText", Item, GetPhonetic);
			var bottomPush = new Canvas { CssClass = "push" };

			DecisionRow = new Row { Id = "DecisionRow", CssClass = "row-decision" };
			Result = new SpannableTextView { Id = "Result", CssClass = "result" };
			Remember = new TextView { Id = "Remember", Text = "I know", CssClass = "choice remember", AutoFlash = false, Wrap = true }.On(x => x.Tapped, RememberTapped);
			TestMe = new TextView { Id = "TestMe", Text = "Test me", CssClass = "choice unsure", AutoFlash = false, Wrap = true }.On(x => x.Tapped, ChallengeTapped);
			Lookup = new TextView { Id = "Lookup", Text = "Learn", CssClass = "choice lookup" }.On(x => x.Tapped, LookUpTapped);

			await center.Add(speaker, false);
			await header.AddRange(new View[] { rank, remove });
			await stretch.AddRange(new View[] { topPush, center, phonetic, bottomPush });
			await DecisionRow.AddRange(new View[] { Result, Remember, TestMe, Lookup });
			await SlidItem.AddRange(new View[] { header, cardText, ProgressView, stretch, DecisionRow });
			await Add(SlidItem, false);
        }

        Word Word => Item.Value.Word;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // Later item changes run the refresh in parallel without awaiting; the first refresh
            // below is awaited so the slide is correct before it is shown.
            Item.Changed += () => Item_Changed().RunInParallel();
            await Item_Changed();

            // Result takes the width of the row left after subtracting Lookup's total width; this
            // waits until the slide is shown so that ActualWidth values are known.
            await this.WhenShown(() => Result.Width(Result.Parent.ActualWidth - Lookup.CalculateTotalWidth()));
            SlidItem.WithShadow(8, "#a3c5c9");

            RaiseGesturesOnUIThread(true);
        }

        /// <summary>
        /// Wraps the phonetic text in slashes, as in /word/.
        /// </summary>
        string GetPhonetic(Learning item) => item.Word.Phonetic().ToString().WithWrappers("/", "/");

        async Task Item_Changed()
        {
            ShowStats();
            await ReloadState();

            UpdateCardTextFontSize();

			// Words that UserSession.Knowledge already counts as known are faded to 0.15 opacity,
			// the same level DeleteWord applies after a removal.
			Opacity = UserSession.Knowledge.CertainlyIncludes(Item.Value.Word) ? 0.15f : 1;
        }

        /// <summary>
        /// Shrinks the font one step at a time while the word's measured width is at least two
        /// thirds of the view width, re-measuring after each step. For example, with a 300-wide
        /// view the limit is 200, so text measuring 210 is reduced until it measures below 200.
        /// </summary>
        void UpdateCardTextFontSize()
        {
            var textWidth = cardText.Font.GetTextWidth(Word.Text);
            var viewWidth = cardText.ActualWidth;
            if (textWidth >= viewWidth || textWidth >= viewWidth / 3 * 2)
            {
                cardText.Css.Font.Size -= 1;
                UpdateCardTextFontSize();
            }
        }

        void ShowStats()
        {
            var learning = GetLearning();

            // Shows "Remembered today" when the last remembered date is today, otherwise a
            // relative time with the "Remembered " prefix, or null when there is no date.
            RememberedText.Value = learning.DateLastRemembered() == LocalTime.UtcToday ? "Remembered today" : learning.DateLastRemembered()?.ToTimeDifferenceString(1).WithPrefix("Remembered ");
            ProgressView.SpannableText = learning.VisualizeProgress();
        }

        /// <summary>
        /// Combines the local date with the word text, so any action recorded for a word applies
        /// only to the current day.
        /// </summary>
        string DecisionKey => LocalTime.Today.ToString() + "|" + Item.Value?.Word?.Text;

        internal Task ReloadState() => UIWorkBatch.Run(async () =>
        {
            Today.Actions.TryGetValue(DecisionKey, out var actionToday);
            var decidedToday = actionToday == WordActionToday.Decided;

            if (decidedToday) await ShowNextReview();
            else
            {
                await Result.IgnoredAsync();

                if (actionToday == WordActionToday.LookedUp)
                {
                    var learning = GetLearning();
                    Remember.Text($"Review {learning.GetNextDelayText(learning.RememberCount + 1)}");
                    TestMe.Text("Review\ntomorrow");
                    TestMe.BackgroundColor = SolverioColors.Purple;
                }
                else
                {
                    Remember.Text("I know");
                    TestMe.Text("Test me");
                    TestMe.BackgroundColor = SolverioColors.Khaki;
                }
            }

            Result.Opacity(decidedToday ? 1 : 0);
            TestMe.Opacity(decidedToday ? 0 : 1).Scale(1);
            Remember.Opacity(decidedToday ? 0 : 1).Scale(1);
        });

        Task ShowNextReview()
        {
            // The font size gets a "px" suffix only on Android; the tick line is followed by the
            // next-review delay text.
            Result.SpannableText = "<font size=\"30" + System.GeneralExtensions.IfAndroid("px") + "\">✓</font>\nReview " + GetLearning().GetNextDelayText();
            return Result.IgnoredAsync(false);
        }

        public async Task JustDecided()
        {
            // Marks a moment 100 ms ahead, so that any touch after the animations start blocks the
            // automatic move to the next slide.
            var time = DateTime.UtcNow.Add(100.Milliseconds());

            await Thread.UI.Run(async () =>
            {
                Result.Opacity(0f).Scale(.6f);
                await ShowNextReview();

                TestMe.Animate(150.Milliseconds(), AnimationEasing.Linear, x => x.Opacity(0).Scale(.6f)).RunInParallel();
                Remember.Animate(150.Milliseconds(), AnimationEasing.Linear, x => x.Opacity(0).Scale(.6f)).RunInParallel();
            });

            await Task.Delay(100); // Animating for 150ms

            // Result fades in while growing to 1.1, then settles back to scale 1 once this
            // animation completes.
            var animation = Animation.Create(Result, 150.Milliseconds(), AnimationEasing.EaseOut, x => x.Opacity(1).Scale(1.1f));
            animation.OnCompleted(() => Result.Animate(100.Milliseconds(), AnimationEasing.EaseIn, x => x.Scale(1)));

            ShowStats();
            await Result.Animate(animation);

            await Task.Delay(100); // Result animating for 250ms
            
#pragma warning disable  
            // Advances the parent carousel only if the latest touch happened no later than the
            // time marked at the start.
            if (Zebble.Services.IdleUITasks.LatestTouch <= time) FindParent<Carousel>()?.Next(true);
        }

        public async Task DeleteWord()
        {
            // The pop-up returns true when the removal is confirmed, and only then is the slide
            // faded.
            if (await Nav.ShowPopUp<RemoveView, bool>(new RemoveView(Word))) await Animate(300.Milliseconds(), x => x.Opacity = 0.15f);
        }

        /// <summary>
        /// Returns true at once for Essential subscribers or when online. Before the cut-off date
        /// it always returns true, but shows the alert only when the shared counter is 0 or has
        /// reached 10, and lets the other calls through silently. After the cut-off it always shows
        /// the alert and returns false, which stops the calling handler.
        /// </summary>
        async Task<bool> CanUse()
        {
            if (Store.HasEssential()) return true;
            if (await UIContext.IsOnline()) return true;

            var message = "Without internet connections our Ads won't work. We need revenue to sustain the service.\n\n";

            var justWarn = LocalTime.UtcNow < OnlinePoliceStartDate.EndOfDay();

            if (justWarn) message += "From " + OnlinePoliceStartDate.ToString("dd MMM yyyy") + " you";
            else message += "You";


            if (justWarn)
            {
                if (ActionsSinceWarned >= 10) ActionsSinceWarned = 0;
                else if (ActionsSinceWarned++ > 0) return true;
            }

            await Alert.Show("You're Offline", message + " should either go Pro, or be connected while using SolveRio.");
            return justWarn;
        }

        async Task LookUpTapped()
        {
            if (!await CanUse()) return;

            // The card shrinks and fades while the definition screen is open, then snaps back once
            // Definition.Launch returns.
            Animate(2.Seconds(), v => v.Scale(0.7f).Opacity(0.6f)).RunInParallel();

            FlagFile.Of("EverLookedUp").Set(true);
            await Definition.Launch(Item.Value?.Word, WordViewMode.Remind);

            Animate(10.Milliseconds(), v => v.Scale(1).Opacity(1)).RunInParallel();

            // Recording the look-up makes ReloadState switch the buttons to the review-delay
            // choices.
            Today.LookedUp(Word);
            await ReloadState();
            await ShowCompletedReviewIfNeeded();
        }

        async Task ChallengeTapped()
        {
            if (!await CanUse()) return;

            // After a look-up the Test me button reads "Review tomorrow", so tapping it records
            // the word as forgotten instead of opening the challenge.
            if (Today.DidLookUp(Word))
            {
                GetLearning().Forgot();
                await JustDecided();
            }
            else
            {
                var result = await Nav.ShowPopUp<ChallengeMePopup, int>(new ChallengeMePopup(Word, null));
                // The pop-up result is -1 for a cancel, which leaves everything unchanged, and 1
                // for remembered; any other value falls through to a look-up after a short delay.
                if (result == -1) return;
                if (result == 1) await RememberTapped();
                else { await Task.Delay(100); await LookUpTapped(); }
            }

            await ShowCompletedReviewIfNeeded();
        }

        Learning GetLearning() => Learning.Of(Word);

        async Task RememberTapped()
        {
            if (!await CanUse()) return;
            GetLearning().Remembered();
            await JustDecided();

            await ShowCompletedReviewIfNeeded();
        }

        async Task MoreOptionTapped()
        {
            var learning = GetLearning();

            var result = "Started learning: " + learning.DateFirstExposed().ToTimeDifferenceString(1) + Environment.NewLine;
            // Learning.BigBang stands for a word with no recorded first exposure, so the "Started
            // learning" line is dropped.
            if (learning.DateFirstExposed() == Learning.BigBang) result = "";
            result += learning.LookUpCount.ToTimesString().WithWrappers("Looked up: ", ".\n");
            result += learning.RememberCount.ToTimesString().WithWrappers("Remembered: ", ".\n");
            result += $"\nNever forgetting chance: {learning.GetLearntPercentage()}%.";

            // Only the "Remove" choice leads to DeleteWord, which still asks for confirmation in
            // its own pop-up.
            if (await Alert.Show(learning.Word.ToString(), result, new KeyValuePair<string, string>("Remove", "Remove"), new KeyValuePair<string, string>("OK", "OK")) == "Remove")
                await DeleteWord();

            await ShowCompletedReviewIfNeeded();
        }

        Task ShowCompletedReviewIfNeeded()
        {
            // The toast appears only if it has not yet been shown today by this slide,
            // WordsToReview was above zero and no learnings are due any more. Clearing
            // WordsToReview keeps the second condition from passing again until it is set anew.
            if (LastDaySaidWellDone < LocalTime.UtcToday && VM.Pages.Practice.WordsToReview.Value > 0 && User.Current.Learnings.Due().None())
            {
                LastDaySaidWellDone = LocalTime.UtcToday;
                VM.Pages.Practice.WordsToReview = null;
                return Alert.Toast("Completed your reviews.\nWell done✓");
            }

            return Task.CompletedTask;
        }

        public override string ToString() => Word.ToString();
    }
}
