/*
 * Provides an image view with boolean setters for shape and fixed size, fluent extensions that set
 * them to true and return the view for chaining, and a lazily loading subclass. LazyImage holds
 * back an https path until the view is shown. It then hands the path to the base view only when
 * the view is visible on screen. If the view is off screen, it retries after a delay and whenever
 * the user scrolls the nearest parent ScrollView.
 */
using System;
using System.Threading.Tasks;
using Zebble;

public class SolveRioImage : ImageView
{
    public bool Circle
    {
        set
        {
            // Needs the rendered width, so before rendering it re-runs this same setter from the
            // Rendered event; for example, a view 40 wide gets radius 20 and becomes a circle.
            if (IsRendered()) this.BorderRadius(ActualWidth / 2);
            else Rendered.Handle(() => Circle = value);
        }
    }

    public bool Rounded
    {
        set
        {
            if (IsRendered()) this.BorderRadius(5);
            else Rendered.Handle(() => Rounded = value);
        }
    }

    public bool Square
    {
        set
        {
            // Sets both sides to the rendered width, so the height matches it.
            if (IsRendered()) this.Size(ActualWidth);
            else Rendered.Handle(() => Square = value);
        }
    }

    public bool Wiggle { set => WhenShown(() => this.Wiggle()); }

    /// <summary>
    /// Each size is a base value plus a margin, for example Xxxl gives 96 + 12 = 108 and Sm gives
    /// 18 + 3.6 = 21.6.
    /// </summary>
    public bool Xxxxl { set { if (value) this.Size(128 + 16); } }
    public bool Xxxl { set { if (value) this.Size(96 + 12); } }
    public bool Xxl { set { if (value) this.Size(64 + 8); } }
    public bool Xl { set { if (value) this.Size(48 + 6); } }
    public bool Lg { set { if (value) this.Size(36 + 5.4F); } }
    public bool Default { set { if (value) this.Size(32 + 4); } }
    public bool Sm { set { if (value) this.Size(18 + 3.6F); } }
    public bool Xs { set { if (value) this.Size(14 + 4); } }
    public bool Xxs { set { if (value) this.Size(10 + 6.2F); } }

    public SolveRioImage()
    {
        this.Size(Length.AutoStrategy.Container)
            .Alignment(Alignment.Middle)
            .Stretch(Stretch.Fit)
            .NoAutoFlash();
    }
}

static class SolveRioImageExtensions
{
    public static T Circle<T>(this T @this) where T : SolveRioImage => @this.Set(x => x.Circle = true);
    public static T Rounded<T>(this T @this) where T : SolveRioImage => @this.Set(x => x.Rounded = true);

    public static T Xxxl<T>(this T @this) where T : SolveRioImage => @this.Set(x => x.Xxxl = true);
    public static T Xxl<T>(this T @this) where T : SolveRioImage => @this.Set(x => x.Xxl = true);
    public static T Xl<T>(this T @this) where T : SolveRioImage => @this.Set(x => x.Xl = true);
    public static T Lg<T>(this T @this) where T : SolveRioImage => @this.Set(x => x.Lg = true);
    public static T Default<T>(this T @this) where T : SolveRioImage => @this.Set(x => x.Default = true);
    public static T Sm<T>(this T @this) where T : SolveRioImage => @this.Set(x => x.Sm = true);
    public static T Xs<T>(this T @this) where T : SolveRioImage => @this.Set(x => x.Xs = true);
    public static T Xxs<T>(this T @this) where T : SolveRioImage => @this.Set(x => x.Xxs = true);
}

public class LazyImage : SolveRioImage
{
    string path;
    bool AttachedToScroller;

    public override string Path
    {
        get => path; set
        {
            path = value;
            // Only https paths are deferred; any other path, including null, goes straight to the
            // base view.
            if (value?.StartsWith("https") == true) WhenShown(TryShow);
            else base.Path = value;
        }
    }

    async Task TryShow()
    {
        // Gives layout 100 ms before the first visibility check.
        await Task.Delay(100);

        if (DoTryShow()) return;

        if (!AttachedToScroller)
        {
            // The flag is set even when no ScrollView parent exists, so the search and
            // subscription happen at most once per instance.
            AttachedToScroller = true;
            if (FindParent<ScrollView>() is ScrollView scroller)
            {
                scroller.UserScrolledVertically.HandleWith(Scrolled);
                scroller.UserScrolledHorizontally.HandleWith(Scrolled);
            }
        }

        // A final check after 200 ms more covers views that become visible without a user scroll.
        await Task.Delay(200);

        DoTryShow();
    }

    void Scrolled() => DoTryShow();

    bool DoTryShow()
    {
        // True means nothing is left to do, because the view is disposing or the path is already
        // loaded; false means it was off screen and should be retried.
        if (IsDisposing || base.Path == path) return true;
        if (!this.IsVisibleOnScreen()) return false;

        base.Path = path;

        // The fade is started without being awaited.
        this.FadeIn().RunInParallel();

        return true;
    }
}
