/*
 * Floating is an absolutely positioned stack sized to its content that pins itself to an edge,
 * corner or centre of its parent by binding its X or Y to the parent's size and padding, so it
 * stays in place when those change. Each single anchor setter binds one axis, and the composite
 * setters assign two single anchors. If there is no parent yet, the setter registers itself on
 * ParentSet and runs again once a parent is attached. The extension methods expose some corners
 * for fluent chains, and MatchedFloating adds container width.
 */
using Zebble;
using System.Threading.Tasks;

/// <summary>
/// Absolute position Stack.
/// </summary>
class Floating : Stack
{
    public bool Top
    {
        set
        {
            if (!value) return;
            // Assigning false does nothing, so an anchor cannot be cleared through these setters.
            // Without a parent the same setter is queued to run when ParentSet fires.
            if (Parent == null) ParentSet.Handle(() => Top = true);
            else Y.BindTo(Parent.Padding.Top);
        }
    }

    public bool Right
    {
        set
        {
            if (!value) return;
            // For example, parent width 300, right padding 10 and own width 80 give X = 210.
            if (Parent == null) ParentSet.Handle(() => Right = true);
            else X.BindTo(Parent.Width, Parent.Padding.Right, Width, (pw, ppr, w) => pw - ppr - w);
        }
    }

    public bool Bottom
    {
        set
        {
            if (!value) return;
            // This mirrors Right on the Y axis: parent height, minus bottom padding, minus own
            // height.
            if (Parent == null) ParentSet.Handle(() => Bottom = true);
            else Y.BindTo(Parent.Height, Parent.Padding.Bottom, Height, (ph, ppb, h) => ph - ppb - h);
        }
    }

    public bool Left
    {
        set
        {
            if (!value) return;
            if (Parent == null) ParentSet.Handle(() => Left = true);
            else X.BindTo(Parent.Padding.Left);
        }
    }

    public bool VCenter
    {
        set
        {
            if (!value) return;
            // Parent padding is ignored when centring. For example, parent height 500 and own
            // height 100 give Y = 200.
            if (Parent == null) ParentSet.Handle(() => VCenter = true);
            else Y.BindTo(Parent.Height, Height, (ph, h) => (ph - h) / 2);
        }
    }

    public bool HCenter
    {
        set
        {
            if (!value) return;
            if (Parent == null) ParentSet.Handle(() => HCenter = true);
            else X.BindTo(Parent.Width, Width, (pw, w) => (pw - w) / 2);
        }
    }

    /// <summary>
    /// The chained assignment sets Right first and then Top, both with the same value.
    /// </summary>
    public bool TopRight { set => Top = Right = value; }
    public bool CenterRight { set => VCenter = Right = value; }
    public bool BottomRight { set => Bottom = Right = value; }
    public bool BottomCenter { set => Bottom = HCenter = value; }
    public bool BottomLeft { set => Bottom = Left = value; }
    public bool CenterLeft { set => VCenter = Left = value; }
    public bool TopLeft { set => Top = Left = value; }
    public bool TopCenter { set => Top = HCenter = value; }
    public bool Center { set => VCenter = HCenter = value; }

    public Floating()
    {
        // Content sizing makes Width and Height depend on children, which is why the anchor
        // bindings read them.
        this.Absolute(true).Size(Length.AutoStrategy.Content);
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        // Refreshes the content-based Width and Height before drawing, so bindings that use the
        // view's own size see current values.
        Width.Update();
        Height.Update();
    }
}

static class FloatingExtensions
{
    public static T TopLeft<T>(this T @this) where T : Floating => @this.Set(x => x.TopLeft = true);
    public static T TopCenter<T>(this T @this) where T : Floating => @this.Set(x => x.TopCenter = true);
    public static T TopRight<T>(this T @this) where T : Floating => @this.Set(x => x.TopRight = true);
    public static T BottomCenter<T>(this T @this) where T : Floating => @this.Set(x => x.BottomCenter = true);
}

class MatchedFloating : Floating
{
    /// <summary>
    /// Width follows the container, so Left/Right/HCenter positions are computed against that
    /// width.
    /// </summary>
    public MatchedFloating() => this.Width(Length.AutoStrategy.Container);
}
