// Stand-in for Zebble.Testing's UITest: a UI test that finds views in the real view tree (View.Root) by id, text
// or type, and taps, types and swipes them for real. Its steps block (the tests run on their own thread) and
// wait for the view tree to show what they look for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace Zebble.Testing
{
    public static class TestSettings
    {
        /// <summary>How long a step waits for the view tree to show what it looks for.</summary>
        public static TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(10);
    }
}

namespace Zebble
{
    public abstract class UITest
    {
        public abstract Task Run();

        static T OnUI<T>(Func<T> function) => Thread.UI.Run(function).GetAwaiter().GetResult();

        static void OnUI(Func<Task> action) => Thread.UI.Run(action).GetAwaiter().GetResult();

        /// <summary>The views on screen, the top pop-up or page first.</summary>
        static View[] VisibleViews() => OnUI(() =>
            View.Root?.AllDescendents().Where(x => x.IsVisibleOnScreen()).Reverse().ToArray() ?? Array.Empty<View>());

        static bool Matches(View view, string idOrText) =>
            view.Id == idOrText || (view is TextView text && text.Text?.Trim() == idOrText?.Trim());

        /// <summary>Waits until the function gives a value, or fails with the description.</summary>
        static T WaitUntil<T>(Func<T> find, string description) where T : class
        {
            var until = DateTime.UtcNow + Testing.TestSettings.Timeout;
            while (true)
            {
                var result = find();
                if (result != null) return result;
                if (DateTime.UtcNow > until) throw new Exception("Not found on the screen: " + description);
                System.Threading.Thread.Sleep(50);
            }
        }

        public View ById(string id) => WaitUntil(() => VisibleViews().FirstOrDefault(x => x.Id == id), "#" + id);

        public T ById<T>(int index, string id = null) where T : View =>
            WaitUntil(() => VisibleViews().OfType<T>().Where(x => id == null || x.Id == id).Reverse().ElementAtOrDefault(index), typeof(T).Name + " " + index + " #" + id);

        public T Find<T>() where T : View => WaitUntil(() => VisibleViews().OfType<T>().FirstOrDefault(), typeof(T).Name);

        public T[] AllVisible<T>() where T : View => VisibleViews().OfType<T>().Reverse().ToArray();

        /// <summary>Checks that a view with this text (or id) is on screen, or that none is.</summary>
        public void Expect(string expected, bool shouldExist = true)
        {
            if (shouldExist) { WaitUntil(() => VisibleViews().FirstOrDefault(x => Matches(x, expected)), expected); return; }

            var until = DateTime.UtcNow + TimeSpan.FromSeconds(1);
            while (VisibleViews().Any(x => Matches(x, expected)))
            {
                if (DateTime.UtcNow > until) throw new Exception("Should not be on the screen: " + expected);
                System.Threading.Thread.Sleep(50);
            }
        }

        public void WaitFor(View view) => WaitUntil(() => view != null && OnUI(() => view.IsVisibleOnScreen()) ? view : null, view?.ToString());

        public void WaitFor(string idOrText) => Expect(idOrText);

        public void Assert(string description, Func<bool> condition)
        {
            if (!OnUI(condition)) throw new Exception("Failed: " + description);
        }

        public void Delay(int milliseconds) => System.Threading.Thread.Sleep(milliseconds);

        /// <summary>Taps the view: its Tapped event runs on the UI thread; then waits the delay.</summary>
        public void Tap(View view, int delay = 0)
        {
            if (view is null) throw new ArgumentNullException(nameof(view));
            OnUI(() => view.RaiseTapped());
            if (delay > 0) Delay(delay);
        }

        public void Tap(string idOrText, int delay = 0) =>
            Tap(WaitUntil(() => VisibleViews().FirstOrDefault(x => Matches(x, idOrText)), idOrText), delay);

        public void Tap<T>(int delay = 0) where T : View => Tap(Find<T>(), delay);

        /// <summary>Taps a view with this id or text whose text is not the excepted one.</summary>
        public void TapExcept(string idOrText, string exceptText, int delay = 0) =>
            Tap(WaitUntil(() => VisibleViews().FirstOrDefault(x => Matches(x, idOrText) && (x as TextView)?.Text != exceptText &&
                !x.AllDescendents().OfType<TextView>().Any(t => t.Text == exceptText)), idOrText + " except " + exceptText), delay);

        /// <summary>Types the text into the input with the id (as the user would), optionally submitting it.</summary>
        public void TypeIn(string id, string text, bool submit = false)
        {
            var input = WaitUntil(() => VisibleViews().FirstOrDefault(x => x.Id == id && x is TextView) as TextView, "#" + id);
            OnUI(async () =>
            {
                input.Text = text;
                if (submit && input.GetType().GetField("UserTextChangeSubmitted")?.GetValue(input) is AsyncEvent submitted)
                    await submitted.Raise();
            });
        }

        /// <summary>Swipes the carousel (the first one on screen by default) to its next (left) or previous (right) slide.</summary>
        public void SwipeCarousel(Direction direction, View carousel = null)
        {
            carousel ??= WaitUntil(() => VisibleViews().FirstOrDefault(x => x is Plugin.Carousel), "Carousel");
            OnUI(() => carousel.Swiped.Raise(new SwipedEventArgs(carousel, direction)));
        }

        /// <summary>Scrolls the scroll view on screen to the position.</summary>
        public void ScrollToY(float y)
        {
            var scroller = Find<ScrollView>();
            OnUI(() => { scroller.ScrollY = y; return Task.CompletedTask; });
        }

        /// <summary>Scrolls the scroll view on screen to the view with this id or text.</summary>
        public void ScrollToView(string idOrText)
        {
            var target = WaitUntil(() => View.Root.AllDescendents().FirstOrDefault(x => Matches(x, idOrText)), idOrText);
            var scroller = target.FindParent<ScrollView>();
            if (scroller != null) OnUI(() => { scroller.ScrollY = target.ActualY; return Task.CompletedTask; });
        }
    }
}
