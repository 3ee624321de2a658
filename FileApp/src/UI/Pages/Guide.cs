/*
 * Shows coach-mark tooltips one at a time over a dimmed overlay with a blurred, pill-shaped hole
 * around a target view. Static Show marks the key as seen and queues a HelpTask in the shared
 * Pending list. On first use it also adds one transparent Guide to the root and hands TryShow to
 * Session.KeepRunning at 150 ms. TryShow takes the first queued task whose target is on screen,
 * and Show cuts the hole, places the tooltip and triangle, plays an optional sound and fades in. A
 * tap or any navigation fades it out and clears the static IsShowing flag for the next task.
 */
using Domain;
using Olive;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    partial class Guide : Canvas
    {
        /// <summary>
        /// Guides waiting for their target to appear on screen; shared by all callers and polled by
        /// TryShow.
        /// </summary>
        static readonly ConcurrentList<HelpTask> Pending = new ConcurrentList<HelpTask>();
        /// <summary>
        /// Only the onDismiss from the most recent Show call that queued a task is kept; each such
        /// call replaces it.
        /// </summary>
        static Action OnDismissed;
        static Guide Current;
        /// <summary>
        /// While this flag file exists sounds are muted; its absence means auto-play is on.
        /// </summary>
        static readonly BoolFlagFile AutoPlaySound = new BoolFlagFile("auto-play-guide-sounds");

        Point TargetPosition;
        Size TargetSize;
        /// <summary>
        /// Static, so TryShow cannot start a second tooltip while one is on screen.
        /// </summary>
        static bool IsShowing;
        HelpTask GuideTask;

        ImageView Triangle = new ImageView().Id("Triangle").Width(30).Height(20);
        public Stack TooltipContainer = new Stack().Id("TooltipContainer");
        readonly SpannableTextView TextView = new SpannableTextView().Id("GuideText");
        ImageView AlexIcon = new ImageView().Id("AlexIcon").Alignment(Alignment.Bottom);
        ImageView Speaker = new ImageView().Id("Speaker").Alignment(Alignment.Bottom);
        readonly ImageView Cover = new ImageView().Size(100.Percent()).Opacity(0.7f).Absolute().X(0).Y(0);

        static partial class Durations
        {
            /// <summary>
            /// Not readonly: the first dismissal sets it to AdditionalOverlayFadeIn, so later
            /// overlays fade in over 150 ms instead of 250 ms.
            /// </summary>
            public static TimeSpan OverlayFadeIn = 250.Milliseconds();
            public static readonly TimeSpan AdditionalOverlayFadeIn = 150.Milliseconds();
            public static readonly TimeSpan TextFadeIn = 200.Milliseconds();
            public static readonly TimeSpan FadeOut = 100.Milliseconds();
        }

        class HelpTask
        {
            public string Key;
            public string Help;
            public View Target;
            public bool IsTargetTouchable;
        }

        /// <summary>
        /// Appends the key to the '|'-separated list on the user session, dropping duplicates; a
        /// key already present leaves the string unchanged.
        /// </summary>
        public static void Seen(string key)
        {
            if (IsSeen(key)) return;
            UserSession.Current.ShownGuidesString = UserSession.Current.ShownGuidesString.OrEmpty()
                .Split('|').Concat(key).Distinct(x => x).ToString("|");
        }

        public static bool IsSeen(string key) => UserSession.Current.ShownGuidesString.OrEmpty().Split('|').Contains(key);

        public static async Task Show(string key, View view, string text, bool isMandatory = false, Action onDismiss = null, bool removeCondition = false, bool isTargetTouchable = false, bool showMultiple = false)
        {
            if (Session.DismissAllGuides && !isMandatory) return;
            if (!showMultiple)
            {
                if ((view == null) || (IsSeen(key)))
                    return;
            }
            // The key is marked seen before the removeCondition and duplicate checks, so a call
            // with removeCondition true suppresses the guide from then on without showing it.
            Seen(key);
            if (removeCondition)
                return;
            // A key already waiting in the queue is not queued twice.
            if (Pending.Any(v => v.Key == key))
                return;

            Pending.Add(new HelpTask { Help = UITranslations.Translate(text), Key = key, Target = view, IsTargetTouchable = isTargetTouchable });

            if (Current == null)
            {
                // The overlay starts transparent and behind other views; it is created once and
                // reused for later guides.
                await View.Root.Add(Current = new Guide().Opacity(0f));
                await Current.SendToBack();

                Session.KeepRunning(150.Milliseconds(), Current.TryShow);
            }

            OnDismissed = onDismiss;
        }

        public async Task OnDismissTapped(TouchEventArgs args = null)
        {
            // For a touchable target, a tap outside the padded target area is ignored, and a tap
            // inside is forwarded to the target before dismissing. Calls without args, such as
            // from navigation, skip this check.
            if (Current.GuideTask != null && Current.GuideTask.IsTargetTouchable && args != null)
            {
                if (!IsTargetClicked(args.Point))
                    return;
                Current.GuideTask.Target.RaiseTapped();
            }

            await Domain.Pronouncer.Stop();
            // Sound is stopped even when no guide is showing.
            if (!IsShowing)
                return;

            OnDismissed?.Invoke();

            Durations.OverlayFadeIn = Durations.AdditionalOverlayFadeIn;
            await TextView.Animate(Durations.FadeOut, x => x.Opacity(0f));
            await Animate(Durations.FadeOut, x => x.Opacity(0f));

            IsShowing = false;
            await Current.SendToBack();
        }

        /// <summary>
        /// Bounds are inclusive: with TargetPosition (25, 85) and TargetSize (90, 50), a tap at
        /// (115, 135) counts and one at (116, 135) does not.
        /// </summary>
        bool IsTargetClicked(Point tappedPoint)
        {
            if (tappedPoint.X < TargetPosition.X)
                return false;
            if (tappedPoint.Y < TargetPosition.Y)
                return false;
            if (tappedPoint.X > TargetPosition.X + TargetSize.Width)
                return false;
            if (tappedPoint.Y > TargetPosition.Y + TargetSize.Height)
                return false;
            return true;
        }

        async Task PlaySound() => PlayGuide(GuideTask.Key.ToLower() + ".mp3");
        
        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            this.Size(100.Percent());
            Speaker.Tapped.Handle(SpeakerTapped);

            await TooltipContainer.AddRange(TextView, Speaker);
            await this.AddRange(Cover, TooltipContainer, AlexIcon, Triangle);
            Tapped.Handle(OnDismissTapped);
            this.AutoFlash = false;


            // Navigating away dismisses the guide so it does not stay over the next page.
            Nav.Navigating.Handle(async () => { await OnDismissTapped(); });
        }

        async Task SpeakerTapped()
        {
            var autoPlay = CanAutoPlaySound();

            if (autoPlay)
            {
                Speaker.CssClass("silent");
                await Domain.Pronouncer.Stop();
            }
            else
            {
                Speaker.CssClass("");
                await PlaySound();
            }

            // Tapping while auto-play is on mutes and stops playback. Tapping while muted plays
            // the current guide and turns auto-play back on.
            SetAutoPlaySound(!autoPlay);
        }

        public static bool CanAutoPlaySound() => !AutoPlaySound.IsSet();

        public static void SetAutoPlaySound(bool value)
        {
            // Storage is inverted: setting the flag file disables auto-play, and deleting it
            // enables it.
            if (!value) AutoPlaySound.Set();
            else AutoPlaySound.Delete();
        }

        async Task TryShow()
        {
            await Task.Delay(150).ConfigureAwait(false);

            if (IsShowing)
                return;

            // Keeps the overlay behind the page while there is nothing to show.
            await Current.SendToBack();

            // A task leaves Pending only once its target is visible; tasks whose target never
            // appears stay queued.
            GuideTask = Pending.FirstOrDefault(x => x.Target.IsVisibleOnScreen());
            if (GuideTask == null)
                return;

            Pending.Remove(GuideTask);

            IsShowing = true;

            if (GuideTask.Target.IsVisibleOnScreen())
            {
                await Show();
            }
        }

        async Task Show()
        {
            ShowCase();

            TextView.SpannableText = GuideTask.Help;

            PositionTheText();
            await BringToFront();

            if (CanAutoPlaySound())
            {
                await Domain.Pronouncer.Stop();
                Speaker.CssClass("");
                await PlaySound();
            }
            else
                Speaker.CssClass("silent");

            // The fade-in chain runs without being awaited, so Show returns before the overlay and
            // text are fully visible.
            Animate(Durations.OverlayFadeIn, AnimationEasing.EaseInOut, x => x.Opacity(1f))
                .ContinueWith(x => Task.Delay(Durations.TextPause))
                .ContinueWith(x => TextView.Animate(Durations.TextFadeIn, AnimationEasing.EaseInOut, a => a.Opacity(1f)))
                .RunInParallel();
        }

        void PositionTheText()
        {
            // A target whose padded bottom edge lies below the middle of the root gets the tooltip
            // above it; otherwise the tooltip goes below. VerifyPosition then flips this if the
            // tooltip would leave the screen at the top or bottom.
            if (TargetPosition.Y + TargetSize.Height > Root.ActualHeight / 2)
                ShowAbove();
            else ShowBelow();

            VerifyPosition();

            // Centres the tooltip on the target, then clamps x to the range from 0 to 10 px short
            // of the right edge. LimitMin runs last, so 0 wins if the tooltip is wider than the
            // space. Example: target X 25, width 90 and tooltip width 200 give 25 + 45 − 100 =
            // −30, clamped to 0.
            var x = TargetPosition.X + (TargetSize.Width / 2) - TooltipContainer.ActualWidth / 2;

            x = x.LimitMax(ActualWidth - TooltipContainer.ActualWidth - 10).LimitMin(0);

            TooltipContainer.X(x);
        }

        void ShowAbove()
        {
            Triangle.Path("Images/Icons/" + UIContext.WhetherTheme("white", "black") + "/point-down.png");
            // Leaves a 20 px gap above the target; the downward triangle's top overlaps the
            // container's bottom by 8 px.
            TooltipContainer.Y(TargetPosition.Y - TooltipContainer.ActualHeight - 20);
            Triangle.Y(TooltipContainer.ActualY + TooltipContainer.ActualHeight - 8);
        }

        void ShowBelow()
        {
            Triangle.Path("Images/Icons/" + UIContext.WhetherTheme("white", "black") + "/point-up.png");
            // Leaves a 20 px gap below the target; the upward triangle sits 12 px above the
            // container's top.
            TooltipContainer.Y(TargetPosition.Y + TargetSize.Height + 20);
            Triangle.Y(TooltipContainer.ActualY - 12);
        }

        void VerifyPosition()
        {
            if (TooltipContainer.ActualY < 0)
                ShowBelow();

            if (TooltipContainer.ActualY + TooltipContainer.ActualHeight > Root.ActualHeight)
                ShowAbove();
        }

        void ShowCase()
        {
            var target = GuideTask.Target;

            // Pads the target by 15 px on each side, with position clamped at 0. A target at (40,
            // 100) sized 60×20 gives TargetPosition (25, 85) and TargetSize (90, 50).
            TargetPosition = new Point(
                (target.CalculateAbsoluteX() - 15).LimitMin(0), (target.CalculateAbsoluteY() - 15).LimitMin(0));

            TargetSize = new Size(target.ActualWidth + 30, target.ActualHeight + 30);

            // The bitmap is twice the overlay size, so the hole's position (added to itself) and
            // size are doubled too; the example gives a hole at (50, 170) sized 180×100.
            Cover.ImageData = GenerateImageWithHole(
                new Size(ActualWidth, ActualHeight).Scale(2), TargetPosition.Add(TargetPosition), TargetSize.Scale(2));
        }

        public static byte[] GenerateImageWithHole(Size container, Point hole, Size holeSize)
        {
            var canvas = new SkiaSharp.SKBitmap((int)container.Width, (int)container.Height, false);
            var paint = new SkiaSharp.SKPaint
            {
                BlendMode = SkiaSharp.SKBlendMode.Clear,
                Color = SkiaSharp.SKColor.Empty.WithAlpha(0),
                IsAntialias = true
            };

            using (var graphics = new SkiaSharp.SKCanvas(canvas))
            {
                graphics.Clear(SkiaSharp.SKColor.Parse("#222222"));
                // Clear blend mode erases a pill-shaped hole through the dark fill, with corner
                // radius half the hole height; the 15 px blur then softens its edges.
                graphics.DrawRoundRect(hole.X, hole.Y, holeSize.Width, holeSize.Height, holeSize.Height / 2, holeSize.Height / 2, paint);
            }

            var blurGraphConfig = new SkiaSharp.SKPaint { ImageFilter = SkiaSharp.SKImageFilter.CreateBlur(15, 15) };
            var blurEffect = new SkiaSharp.SKBitmap(canvas.Width, canvas.Height, false);
            using (var graphics = new SkiaSharp.SKCanvas(blurEffect))
                graphics.DrawBitmap(canvas, 0, 0, blurGraphConfig);

            return SkiaSharp.SKImage.FromBitmap(blurEffect).Encode(SkiaSharp.SKEncodedImageFormat.Png, 100).ToArray();
        }

        public static void PlayGuide(string fileName)
        {
            // Playback is fire-and-forget and is skipped when the file is not present under
            // Sounds/Guide.
            var file = Device.IO.File("Sounds/Guide/" + fileName);

            if (file.Exists)
                Domain.Pronouncer.Speak(file).RunInParallel();
        }
    }
}
