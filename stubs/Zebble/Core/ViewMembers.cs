// Stand-in for Zebble's View helper members: pseudo-css state, show/revisit hooks, ignored/visibility toggles, z-order and animations (which complete at once).
namespace Zebble
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Olive;

    public partial class View
    {
        public bool? AutoFlash { get; set; }

        internal readonly List<Action> BindingRefreshers = new();

        /// <summary>Sets again every bound property of this view and of its children from its source.</summary>
        public Task RefreshBindings()
        {
            foreach (var refresh in BindingRefreshers.ToArray()) refresh();
            foreach (var child in AllChildren.ToArray()) child.RefreshBindings();
            return Task.CompletedTask;
        }

        /// <summary>Lets the task run on without waiting for it (its failure is logged).</summary>
        protected void RunInParallel(Task task) => task?.ContinueWith(t => Console.Error.WriteLine(t.Exception), TaskContinuationOptions.OnlyOnFaulted);

        /// <summary>Moves this view (kept alive) under another parent.</summary>
        public async Task MoveTo(View newParent)
        {
            if (parent != null) await parent.RemoveWithoutDispose(this);
            await newParent.Add(this);
        }
        public byte[] BackgroundImageData { get; set; }

        /// <summary>Brings sizes up to date (a stand-in has no layout pass to wait for).</summary>
        public Task TrySyncLayout() { UpdateLengths(); return Task.CompletedTask; }

        public Task SetPseudoCssState(string state, bool set = true)
        {
            var states = (PseudoCssState ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
            if (set && !states.Contains(state)) states.Add(state);
            if (!set) states.Remove(state);
            PseudoCssState = string.Join(" ", states);
            return Task.CompletedTask;
        }

        public Task UnsetPseudoCssState(string state) => SetPseudoCssState(state, set: false);

        public Task SetCssClass(string cssClass, bool set = true)
        {
            var classes = (CssClass ?? "").Split(' ', StringSplitOptions.RemoveEmptyEntries).ToList();
            if (set && !classes.Contains(cssClass)) classes.Add(cssClass);
            if (!set) classes.Remove(cssClass);
            CssClass = string.Join(" ", classes);
            return Task.CompletedTask;
        }

        public Task IgnoredAsync(bool ignore = true, bool restorePreviousAnimationValues = false) { Ignored = ignore; return Task.CompletedTask; }


        public Task BringToFront() { ZIndex = (parent?.AllChildren.Max(x => x.ZIndex) ?? 0) + 1; return Task.CompletedTask; }
        public Task SendToBack() { ZIndex = (parent?.AllChildren.Min(x => x.ZIndex) ?? 0) - 1; return Task.CompletedTask; }

        /// <summary>Runs the handler once, when this view is first shown (at once if it already is).</summary>
        public Task WhenShown(Func<Task> handler)
        {
            if (IsShown) return handler();
            Func<Task> once = null;
            once = async () => { Shown.RemoveHandler(once); await handler(); };
            Shown.Handle(once);
            return Task.CompletedTask;
        }

        public Task WhenShown(Action handler) => WhenShown(() => { handler(); return Task.CompletedTask; });

        /// <summary>Runs the handler when this view is shown and each time its page is shown again later.</summary>
        public async Task WhenShownOrPageRevisited(Func<Task> handler)
        {
            await WhenShown(handler);
            OnPageRevisited(handler);
        }

        public Task WhenShownOrPageRevisited(Action handler) => WhenShownOrPageRevisited(() => { handler(); return Task.CompletedTask; });

        /// <summary>Runs the handler now and each time this view's page is shown again later.</summary>
        public async Task NowAndOnPageRevisiting(Func<Task> handler)
        {
            await handler();
            OnPageRevisited(handler);
        }

        /// <summary>The form whose handler takes the navigation (null for the first run).</summary>
        public Task NowAndOnPageRevisiting(Func<NavigationEventArgs, Task> handler) => NowAndOnPageRevisiting(() => handler(null));

        public Task NowAndOnPageRevisiting(Action handler) => NowAndOnPageRevisiting(() => { handler(); return Task.CompletedTask; });

        void OnPageRevisited(Func<Task> handler)
        {
            Func<NavigationEventArgs, Task> onNavigated = null;
            onNavigated = async args =>
            {
                if (IsDisposing) { Nav.Navigated.RemoveHandler(onNavigated); return; }
                var page = Page;
                if (page is null || args.From is null) return;
                var to = args.To is PopUp p ? p.GetView() as Page ?? p : args.To;
                if (to == page && (args.From as PopUp)?.HostPage != page) await handler();
            };
            Nav.Navigated.Handle(onNavigated);
        }

        /// <summary>Whether the Shown event of this view already ran.</summary>
        public bool IsShown { get; internal set; }

        public Task Animate(Animation animation) => animation?.Run(this) ?? Task.CompletedTask;

        public Task Animate(params Animation[] animations) => Task.WhenAll(animations.Select(a => a.Run(this)));

        public Task Animate(Action<View> change) => Animate(Animation.Create(this, Animation.DefaultDuration, change));

        public Task Animate(TimeSpan duration, Action<View> change) => Animate(Animation.Create(this, duration, change));

        public Task Animate(TimeSpan duration, AnimationEasing easing, Action<View> change) => Animate(Animation.Create(this, duration, easing, change));

        public Task Animate(TimeSpan duration, AnimationEasing easing, EasingFactor factor, Action<View> change) => Animate(Animation.Create(this, duration, easing, change));

        public View RaiseGesturesOnUIThread(bool value = true) => this;

        /// <summary>Brings the view back to its current state (styles and sizes) after changes.</summary>
        public async Task Revive()
        {
            await ApplyCssToBranch();
            UpdateLengths();
        }

        public virtual Task ApplyStyles() { Services.CssEngine.Apply(this); return Task.CompletedTask; }

        public float CalculateAbsoluteX() => WithAllParents().Sum(x => x.ActualX);
        public float CalculateAbsoluteY() => WithAllParents().Sum(x => x.ActualY);
        public float CalculateTotalWidth() => ActualWidth + Margin.Horizontal();
        public float CalculateTotalHeight() => ActualHeight + Margin.Vertical();
    }

    /// <summary>A change to views over a time; here it is applied at once.</summary>
    public partial class Animation
    {
        public static TimeSpan DefaultDuration = TimeSpan.FromMilliseconds(300);
        public static TimeSpan FadeDuration = TimeSpan.FromMilliseconds(300);
        public static TimeSpan DefaultListItemSlideDuration = TimeSpan.FromMilliseconds(150);
        public static TimeSpan DefaultSwitchDuration = TimeSpan.FromMilliseconds(200);
        public static readonly TimeSpan OneFrame = TimeSpan.FromMilliseconds(16);

        public Animation() { }

        public View View { get; set; }
        public TimeSpan Duration { get; set; } = DefaultDuration;
        public TimeSpan Delay { get; set; }
        public AnimationEasing Easing { get; set; }
        public EasingFactor EasingFactor { get; set; }
        public int Repeats { get; set; }
        public int Bounces { get; set; }
        public Action Change { get; set; }
        readonly AsyncEvent completed = new();

        /// <summary>Runs the handler when the animation has run.</summary>
        public Animation OnCompleted(Action handler) { completed.Handle(handler); return this; }
        public Animation OnCompleted(Func<Task> handler) { completed.Handle(handler); return this; }

        public static Animation Create<TView>(TView view, TimeSpan duration, Action<TView> change) where TView : View
            => new() { View = view, Duration = duration, Change = () => change?.Invoke(view) };

        /// <summary>An animation to the state that change (or start) sets.</summary>
        public static Animation Create<TView>(TView view, TimeSpan duration, AnimationEasing easing, Action<TView> change = null, Action<TView> start = null, Action<TView> action = null) where TView : View
            => new() { View = view, Duration = duration, Easing = easing, Change = () => (change ?? start ?? action)?.Invoke(view) };

        public static Animation Create<TView>(TView view, Action<TView> change) where TView : View => Create(view, DefaultDuration, change);

        /// <summary>Applies the change at once (a stand-in has no frames to draw) and completes.</summary>
        public Task Cancel(View view) => Task.CompletedTask;

        public async Task Run(View view = null)
        {
            View ??= view;
            Change?.Invoke();
            await completed.Raise();
        }
    }

    public static partial class AnimationExtensions
    {
        public static Animation Easing(this Animation animation, AnimationEasing easing, EasingFactor factor = EasingFactor.Quadratic)
        {
            animation.Easing = easing;
            animation.EasingFactor = factor;
            return animation;
        }
    }
}
