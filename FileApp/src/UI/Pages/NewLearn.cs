/*
 * Builds the page that walks the learner through one word as a series of step views, shown one at
 * a time inside a scroller with animated transitions. On each navigation, Reload rebuilds the step
 * list from the view model, resets the step index and schedules the first step to animate in.
 * TapBack and TapContinue animate the current step out, move Model.CurrentStepIndex and animate
 * the new step in. Moving past the last step calls Model.Finished instead. The IsAnimatingIn and
 * IsAnimatingOut flags make taps that arrive during a transition do nothing.
 */
using Zebble.Plugin;
using System.Collections.Generic;

namespace UI.Pages
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Zebble;
    using Domain;
    using Olive;
    using UI.Modules;
    using VM.Pages;
    partial class NewLearn
    {
        /// <summary>
        /// Every navigation event is recorded twice, once under this scope and once under
        /// OnboardingScope.
        /// </summary>
        static AnalyticsScope NavigationScope = new AnalyticsScope("Learn");
        static AnalyticsScope OnboardingScope = new AnalyticsScope("Onboarding");
        /// <summary>
        /// The nested step views resolve this same view model through ViewModel.The, so they share
        /// its state with the page.
        /// </summary>
        public new VM.Pages.NewLearn Model = Zebble.Mvvm.ViewModel.The<VM.Pages.NewLearn>();
        /// <summary>
        /// AnimateIn and AnimateOut set these flags and their completion callbacks clear them;
        /// TapBack and TapContinue return early while either one is true.
        /// </summary>
        bool IsAnimatingIn, IsAnimatingOut;
        /// <summary>
        /// Gives each fly-out animation a random rotation and vertical offset.
        /// </summary>
        static Random Random = new Random();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            // Tapping anywhere on the header replays the word's audio through Read.
            Header.Id("Header").Set(x => x.AutoFlash = false).On(x => x.Tapped, Read);
            Progress.Id("Progress").Set(x => x.Xl = true);
            await Progress.Add(new ProgressBar().Bind("Ratio", () => Model.Progress));

            await Header.Add(
            new Row
            {
                new XIcon().On(v => v.Tapped, () => Model.TapDismiss()),
                new Stack
                {
                    TheWord.Id("TheWord").Bind("Text", () => Model.Word, x => x.ToString()).Set(x => x.Style.Padding(top: 0)),
                    new Row
                    {
                        new Canvas(),
                        new Icon { Of = "volume-1", Xs = true },
                        PhoneticAndRank.Id("PhoneticAndRank").Bind("Text", () => Model.Word, x => x.PhoneticAndRank()).Set(x => x.Style.Width = Length.Auto).Set(x => x.Style.TextAlignment = Alignment.Centered),
                        new Canvas(),
                    }.Set(x => x.Style.Margin.Bottom(7.5f)),
                    Progress
                },
                new Icon { Of = "fullscreen", Sm = true }.Bind("Visible", () => Model.FromOnboarding, x => !x)
                    .On(v => v.Tapped, () => Model.TapFullDefinition())
            });

            // The whole button row is bound as Ignored while Model.IsLastStep is true.
            Buttons.Id("Buttons").Set(x => x.Direction = RepeatDirection.Horizontal).Set(x => x.Sm = true)
                .Bind("Ignored", () => Model.IsLastStep).Set(x => x.Style.Margin.Bottom(30));
            await Buttons.AddRange(new View[]
            {
                new SecondaryButton { Text = "Back", Translate = true }.On(x => x.Tapped, TapBack)
                    .Bind("Ignored", () => Model.IgnoreBack).Set(x => x.Style.Margin.Right(12)),
                new PrimaryButton { Translate = true }.On(x => x.Tapped, TapContinue)
                    .Bind("Text", () => Model.ButtonText)
            });

            // Scaffold holds the step views; AnimateIn adds each step the first time it is shown.
            await Scroller.Id("Scroller").Add(Scaffold.Id("Scaffold"));
            await Footer.Id("Footer").Set(x => x.Style.Padding.Top(15)).Add(Buttons);

            await Body.AddRange(new View[] { this.Header, Scroller, Footer });
        }

        readonly List<View> Steps = new List<View>();

        public Spacer Header = new Spacer();
        public WordText TheWord = new WordText();
        public Regular PhoneticAndRank = new Regular();
        public HSpacer Progress = new HSpacer();
        public ScrollView Scroller = new ScrollView();
        public Stack Scaffold = new Stack();
        public Stack Footer = new Stack();
        public HSpacer Buttons = new HSpacer();

        /// <summary>
        /// Returns null when the index is out of range, for example index 3 with three steps after
        /// Continue on the last step. AnimateIn and AnimateOut then return without doing anything.
        /// </summary>
        View CurrentStep() => Steps.ElementAtOrDefault(Model.CurrentStepIndex);

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // The scroller fills whatever the header and footer leave. For example, Body 800,
            // Header 200 and Footer 120 give a scroller of 480, and the value is recomputed when
            // any of the three changes.
            Scroller.Height.BindTo(Body.Height, Header.Height, Footer.Height, (x, y, z) => x - y - z);
        }

        protected override async Task OnNavigationStarted()
        {
            await base.OnNavigationStarted();

            await Reload();
        }

        /// <summary>
        /// Audio starts in the background and the tap handler does not wait for it.
        /// </summary>
        void Read() => AudioContext.Play(Model.Word.Value).RunInParallel();

        async Task Reload()
        {
            // AutoPlay must run before TheIntro is constructed below, because that constructor
            // reads Model.PlayedAutomatically. Buttons and Progress are shown again because
            // reaching a closing step hides them.
            AutoPlay();
            Buttons.Visible();
            Progress.Visible();
            await Scaffold.ClearChildren();

            // Resets the index and drops old step views before rebuilding, so no step from the
            // previous word stays reachable.
            Model.CurrentStepIndex.Set(0);
            Steps.Clear();
            Steps.Add(new TheIntro());
            // Outside onboarding, with tips and collocations present, there are four steps: intro,
            // tips, collocations, WellDone. During onboarding with no tips there are two: intro
            // and OnboardingWellDone.
            if (Model.Tips.Value.Any()) Steps.Add(new TheTips());
            if (Model.Collocations.Value != null && Model.FromOnboarding == false)
                Steps.Add(new TheCollocations());
            Steps.Add(Model.FromOnboarding == false ? new WellDone() : (View)new OnboardingWellDone());

            Model.StepsCount.Set(Steps.Count);

            // Waits 200 ms before animating the first step in. This call is not awaited, so
            // navigation finishes first.
            Task.Delay(200).ContinueWith(x => AnimateIn()).RunInParallel();
        }

        void AutoPlay()
        {
            // Only sets the flag that TheIntro reads; nothing plays here. It is skipped if the
            // user turned auto-pronounce off or the page is not on screen.
            if (User.AutoPronounce == false || IsVisibleOnScreen() == false) return;

            Model.PlayedAutomatically.Set(true);
        }

        async Task TapBack()
        {
            // Audio stops even when the tap is ignored by the checks below.
            Model.ForceStopAudio();
            if (IsAnimatingIn || IsAnimatingOut) return;
            if (Model.IsFirstStep) return;
            // Leaving the examples step stops any playing video.
            if (CurrentStep() is TheExamples) StopYoutubeVideos();

            // The old step flies out over 600 ms, but after 250 ms the index moves and the
            // previous step starts animating in while the old one is still leaving. AnimateOut has
            // already captured the old step, so changing the index does not affect it.
            AnimateOut().RunInParallel();
            await Task.Delay(250);

            Model.CurrentStepIndex.Set(Model.CurrentStepIndex - 1);
            await AnimateIn();

            Analytics.Record(NavigationScope, "back");
            Analytics.Record(OnboardingScope, "back");
        }

        async Task TapContinue()
        {
            if (IsAnimatingIn || IsAnimatingOut) return;
            AnimateOut().RunInParallel();
            await Task.Delay(250);
            // The index is incremented before the bounds check. With three steps, Continue on
            // index 2 sets index 3, and 3 >= 3 calls Finished without animating anything in.
            Model.CurrentStepIndex.Set(Model.CurrentStepIndex + 1);

            if (Model.CurrentStepIndex >= Steps.Count)
            {
                await Model.Finished();
                Analytics.Record(NavigationScope, "finish");
                Analytics.Record(OnboardingScope, "finish");
                return;
            }

            await AnimateIn();

            // On a closing step, videos stop, progress hides and a completion sound plays. The
            // button row hides only for WellDone, which has buttons of its own.
            if (CurrentStep() is WellDone || CurrentStep() is OnboardingWellDone)
            {
                StopYoutubeVideos();
                if (CurrentStep() is WellDone) Buttons.Hide();
                Progress.Hide();
                AudioContext.Play(AudioContext.DingSound.Completed).RunInParallel();
                Analytics.Record(NavigationScope, "done");
                Analytics.Record(OnboardingScope, "done");
            }
            else
            {
                Analytics.Record(OnboardingScope, "continue");
                Analytics.Record(NavigationScope, "continue");
            }
        }

        void StopYoutubeVideos()
        {
            // Searches every descendant of Scaffold, including steps hidden by AnimateOut.
            Scaffold.AllDescendents().OfType<YoutubeView>().Do(x => x.Stop());
        }

        async Task AnimateOut()
        {
            var step = CurrentStep();
            if (step == null) return;
            IsAnimatingOut = true;
            Model.ForceStopAudio();

            // Over 600 ms the step shrinks to scale 0 and fades out, with a rotation from -360 up
            // to 359 and a Y offset from -400 up to 499.
            var animation = Zebble.Animation.Create(step, 600.Milliseconds(), AnimationEasing.Linear, x => x.Scale(0)
                .Rotation(Random.Next(-360, 360))
                .Y(Random.Next(-400, 500))
                .Opacity(0))
                .OnCompleted(() =>
                {
                    // The step is only hidden, not removed, so TapBack can bring it back later
                    // with AnimateIn.
                    step.Hide();
                    IsAnimatingOut = false;
                });

            await step.Animate(animation);
        }

        async Task AnimateIn()
        {
            var module = CurrentStep();
            if (module == null) return;
            IsAnimatingIn = true;

            // Resets scale, opacity, rotation and Y, which a previous fly-out may have changed,
            // before the step fades in again.
            module.Scale(0.6f).Opacity(0)
                .Absolute()
                .Visible()
                .Rotation()
                .Y();

            await module.BringToFront();
            // Only a step with no parent is added to Scaffold, so a returning step is reused
            // rather than added twice.
            if (module.Parent == null) await Scaffold.Add(module, true);
            await Task.Delay(100);

            // After a 100 ms pause, the step eases to full opacity and scale over 400 ms without
            // being awaited. When it completes, the flag clears and a native redraw is posted to
            // the UI thread.
            module.Animate(Zebble.Animation
                 .Create(module, 400.Milliseconds(), AnimationEasing.EaseIn,
                     x => x.Opacity().Scale())
                 .OnCompleted(() => IsAnimatingIn = false)
                   .OnCompleted(() =>
                   {
                       IsAnimatingIn = false;
                       Thread.UI.Post(() =>
                       {
                           module.RedrawNative();
                       });
                   }))
                .RunInParallel();

            // Scaffold is at least as tall as the scroller. A 300-high step in a 480 scroller
            // gives 480; a 900-high step gives 900, which lets the scroller scroll.
            Scaffold.Height.BindTo(module.Height, height => Math.Max(height, Scroller.ActualHeight));
        }
    }
}
