/*
 * Defines layout pieces for Zebble screens: a two-button on/off toggle and its switches,
 * fixed-size gaps and padded spacers with size presets, rows, framed containers, a body that can
 * put shadow strips around an enclosing sticky scroll, and a fading full-screen backstage overlay.
 * Views sized with Fit or Auto call Width.Update or Height.Update in OnPreRender so that length is
 * re-evaluated before rendering. Preset setters ignore the assigned bool, so setting one to false
 * still applies its size, and the last preset set wins.
 */
using UI;
using Domain;
using Olive;
using System.Threading.Tasks;
using Zebble;

namespace Zebble;

class SwitchGroup : Row
{
    /// <summary>
    /// Fits its width to its children and clips them, so the 5-unit rounded corners also cut the
    /// buttons inside.
    /// </summary>
    public SwitchGroup() => this.Height(30).Width(Length.Fit).BorderRadius(5).Set(x => x.ClipChildren = true);

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        Width.Update();
    }
}

class Toggle : SwitchGroup
{
    /// <summary>
    /// Off is added before On, so in this horizontal row Off sits on the left.
    /// </summary>
    readonly OffSwitch Off = new();
    readonly OnSwitch On = new();
    public readonly AsyncEvent<bool> Changed = new();

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        // Taps only raise Changed with the tapped side's value and never set Checked, so a handler
        // must set Checked or Value for the highlight to move; tapping the already selected side
        // raises Changed again.
        Off.Tapped.Handle(() => Changed.Raise(false));
        On.Tapped.Handle(() => Changed.Raise(true));

        await Add(Off, render: false);
        await Add(On, render: false);
    }

    /// <summary>
    /// Reads only On; the setter keeps the two buttons opposite, so exactly one shows as checked
    /// once a value is assigned.
    /// </summary>
    public bool Checked
    {
        get => On.Checked;
        set
        {
            Off.Checked = !value;
            On.Checked = value;
        }
    }

    /// <summary>
    /// The last value set. Setting it also sets Checked; taps do not change it.
    /// </summary>
    public bool Value { get => value; set => Checked = this.value = value; }
    /// <summary>
    /// Until Checked or Value is first set, neither switch has had its checked colors applied.
    /// </summary>
    bool value;
}

class Switch : SolveRioButton
{
    public Switch()
    {
        this.Size(Length.Fit).Font(12).Regular().BorderRadius(0).Padding(horizontal: 12, vertical: 0).Height(30).NoAutoFlash();
    }

    /// <summary>
    /// Only true shrinks the font and padding; assigning false leaves the switch unchanged.
    /// </summary>
    public bool Sm { set { if (value) this.Font(size: 10).Padding(0, horizontal: 5); } }

    /// <summary>
    /// The field is assigned inside the expression: true gives white text on turquoise, false gives
    /// faint text on Shade2.
    /// </summary>
    public virtual bool Checked { get => isChecked; set => this.TextColor((isChecked = value) ? SolveRioColors.White : SolveRioColors.FaintText2).BackgroundColor(value ? SolveRioColors.Turquoise : SolveRioColors.Shade2); }
    bool isChecked;
}

class OnSwitch : Switch
{
    public OnSwitch() => this.Text("On");
}

class OffSwitch : Switch
{
    public OffSwitch() => this.Text("Off");

    /// <summary>
    /// Only the setter is overridden, so reading Checked still returns the base field.
    /// </summary>
    public override bool Checked
    {
        set
        {
            // The base setter runs first, then its turquoise background is replaced with
            // Eggplant3; the other order would leave turquoise.
            base.Checked = value;
            this.BackgroundColor(value ? SolveRioColors.Eggplant3 : SolveRioColors.Shade2);
        }
    }
}

class IconSwitch : Icon
{
    public IconSwitch() => this.Width(42).Height(30).Padding(horizontal: 8).NoAutoFlash();

    /// <summary>
    /// Unlike Switch, only the background changes with the checked state.
    /// </summary>
    public bool Checked { get => isChecked; set => this.BackgroundColor((isChecked = value) ? SolveRioColors.Turquoise : SolveRioColors.Shade2); }
    bool isChecked;
}

public class Gap : Canvas
{
    /// <summary>
    /// Auto in both directions; subclasses then fix one dimension and leave the other Auto.
    /// </summary>
    public Gap() => this.Size(Length.Auto);
}

public class HGap : Gap
{
    /// <summary>
    /// Presets scale the default of 15: Xxxl 90, Xxl 45, Xl 30, Lg 22.5, Xs 7.5, Xxs 3.75, with Sm
    /// at 12.
    /// </summary>
    public bool Xxxl { set => this.Width(90); }
    public bool Xxl { set => this.Width(45); }
    public bool Xl { set => this.Width(30); }
    public bool Lg { set => this.Width(22.5f); }
    public bool Sm { set => this.Width(12); }
    public bool Xs { set => this.Width(7.5f); }
    public bool Xxs { set => this.Width(3.75f); }

    /// <summary>
    /// Uses the safe-area inset as read at the moment of setting; the width is not bound to later
    /// changes.
    /// </summary>
    public bool Left { set => this.Width(Device.Screen.SafeAreaInsets.Left); }
    public bool Right { set => this.Width(Device.Screen.SafeAreaInsets.Right); }

    public HGap() => this.Width(15);

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        Height.Update();
    }
}

static class HGapExtensions
{
    /// <summary>
    /// Each extension sets its preset and returns the same view typed as TView, so calls can be
    /// chained.
    /// </summary>
    public static TView Xxxl<TView>(this TView @this) where TView : HGap => @this.Set(x => x.Xxxl = true);
    public static TView Xxl<TView>(this TView @this) where TView : HGap => @this.Set(x => x.Xxl = true);
    public static TView Xl<TView>(this TView @this) where TView : HGap => @this.Set(x => x.Xl = true);
    public static TView Lg<TView>(this TView @this) where TView : HGap => @this.Set(x => x.Lg = true);
    public static TView Sm<TView>(this TView @this) where TView : HGap => @this.Set(x => x.Sm = true);
    public static TView Xs<TView>(this TView @this) where TView : HGap => @this.Set(x => x.Xs = true);
    public static TView Xxs<TView>(this TView @this) where TView : HGap => @this.Set(x => x.Xxs = true);

    public static TView Left<TView>(this TView @this) where TView : HGap => @this.Set(x => x.Left = true);
    public static TView Right<TView>(this TView @this) where TView : HGap => @this.Set(x => x.Right = true);
}

class VGap : Gap
{
    public bool Xxxl { set => this.Height(90); }
    public bool Xxl { set => this.Height(45); }
    public bool Xl { set => this.Height(30); }
    public bool Lg { set => this.Height(22.5f); }
    public bool Sm { set => this.Height(12); }
    public bool Xs { set => this.Height(7.5f); }
    public bool Xxs { set => this.Height(3.75f); }

    /// <summary>
    /// Top and Bottom take the screen's safe-area insets as the height when set.
    /// </summary>
    public bool Top { set => this.Height(Device.Screen.SafeAreaInsets.Top); }
    public bool Bottom { set => this.Height(Device.Screen.SafeAreaInsets.Bottom); }

    public VGap() => this.Height(15);

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        Width.Update();
    }
}

static class VGapExtensions
{
    public static TView Xxxl<TView>(this TView @this) where TView : VGap => @this.Set(x => x.Xxxl = true);
    public static TView Xxl<TView>(this TView @this) where TView : VGap => @this.Set(x => x.Xxl = true);
    public static TView Xl<TView>(this TView @this) where TView : VGap => @this.Set(x => x.Xl = true);
    public static TView Lg<TView>(this TView @this) where TView : VGap => @this.Set(x => x.Lg = true);
    public static TView Sm<TView>(this TView @this) where TView : VGap => @this.Set(x => x.Sm = true);
    public static TView Xs<TView>(this TView @this) where TView : VGap => @this.Set(x => x.Xs = true);
    public static TView Xxs<TView>(this TView @this) where TView : VGap => @this.Set(x => x.Xxs = true);
    public static TView Top<TView>(this TView @this) where TView : VGap => @this.Set(x => x.Top = true);
    public static TView Bottom<TView>(this TView @this) where TView : VGap => @this.Set(x => x.Bottom = true);
}

public class Spacer : Stack
{
    /// <summary>
    /// Same scale as the gaps, applied as padding on all four sides.
    /// </summary>
    public bool Xxxl { set => this.Padding(All: 90); }
    public bool Xxl { set => this.Padding(All: 45); }
    public bool Xl { set => this.Padding(All: 30); }
    public bool Lg { set => this.Padding(All: 22.5f); }
    public bool Sm { set => this.Padding(All: 12); }
    public bool Xs { set => this.Padding(All: 7.5f); }
    public bool Xxs { set => this.Padding(All: 3.75f); }

    /// <summary>
    /// Removes corner rounding; the assigned value is ignored.
    /// </summary>
    public bool Edge { set => this.BorderRadius(0); }

    public Spacer() => this.Padding(All: 15);
}

class MatchedSpacer : Spacer
{
    public MatchedSpacer() => this.Size(Length.Auto);
}

class FittedSpacer : Spacer
{
    public FittedSpacer() => this.Size(Length.Fit);

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        Width.Update();
        Height.Update();
    }
}

class HSpacer : Stack
{
    public bool Xxxl { set => this.Padding(horizontal: 90f); }
    public bool Xxl { set => this.Padding(horizontal: 45f); }
    public bool Xl { set => this.Padding(horizontal: 30f); }
    public bool Lg { set => this.Padding(horizontal: 22.5f); }
    /// <summary>
    /// Here Sm and Xs both give 7.5, whereas Spacer and the gaps use 12 for Sm.
    /// </summary>
    public bool Sm { set => this.Padding(horizontal: 7.5f); }
    public bool Xs { set => this.Padding(horizontal: 7.5f); }
    public bool Xxs { set => this.Padding(horizontal: 3.75f); }

    public HSpacer() => this.Padding(horizontal: 15);
}

class MatchedHSpacer : HSpacer
{
    public MatchedHSpacer() => this.Size(Length.Auto);
}

class FittedHSpacer : HSpacer
{
    public FittedHSpacer() => this.Size(Length.Fit);
}

class VSpacer : Stack
{
    /// <summary>
    /// Vertical padding only, with the same preset values as HSpacer.
    /// </summary>
    public bool Xxxl { set => this.Padding(vertical: 90); }
    public bool Xxl { set => this.Padding(vertical: 45f); }
    public bool Xl { set => this.Padding(vertical: 30); }
    public bool Lg { set => this.Padding(vertical: 22.5f); }
    public bool Sm { set => this.Padding(vertical: 7.5f); }
    public bool Xs { set => this.Padding(vertical: 7.5f); }
    public bool Xxs { set => this.Padding(vertical: 3.75f); }

    public VSpacer() => this.Padding(vertical: 15);
}

class MatchedVSpacer : VSpacer
{
    public MatchedVSpacer() => this.Size(Length.Auto);
}

class FittedVSpacer : VSpacer
{
    public FittedVSpacer() => this.Size(Length.Fit);
}

/// <summary>
/// A Gap that keeps Auto size in both directions.
/// </summary>
class Filler : Gap { }

public class Body : Stack
{
    class Shadow : VGap
    {
        /// <summary>
        /// Absolutely positioned so it overlays content without taking part in stacking; height is
        /// VGap's default 15.
        /// </summary>
        public Shadow() => this.Absolute();
    }

    /// <summary>
    /// Must be set before initialization, as OnInitializing and OnPreRender both skip the shadows
    /// when it is false.
    /// </summary>
    public bool Shadowed { private get; set; }

    public Body() => this.Height(Length.Auto);

    readonly Shadow Top = new Shadow().Set(x => x.BackgroundColor(SolveRioColors.TintBlack2));
    readonly Shadow Bottom = new Shadow().Set(x => x.BackgroundColor(SolveRioColors.TintBlack4));

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        if (!Shadowed) return;

        // The shadows go into the StickyScroll's parent rather than this body, so they lie over
        // the scroll's edges instead of moving with its content; with no StickyScroll ancestor or
        // no parent above it, nothing is added.
        var grandParent = FindParent<StickyScroll>()?.Parent;
        if (grandParent is null) return;

        await grandParent.Add(Top, render: false);
        await grandParent.Add(Bottom, render: false);
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();

        Height.Update();

        if (!Shadowed) return;

        var sticky = FindParent<StickyScroll>();
        if (sticky is null) return;

        Top.Y.BindTo(sticky.Y);
        // Bottom's Y follows sy + sh - bh: a scroll at Y 100, 500 high, with a 15-high shadow puts
        // it at 585, aligning its bottom edge with the scroll's.
        Bottom.Y.BindTo(sticky.Y, sticky.Height, Bottom.Height, (sy, sh, bh) => sy + sh - bh);
    }
}

class BorderedFrame : Stack
{
    public BorderedFrame() => this.BackgroundColor(SolveRioColors.Frame).Border(1, color: SolveRioColors.Shade1).BorderRadius(3);
}

public class ContentFrame : Spacer
{
    public ContentFrame() => this.BackgroundColor(SolveRioColors.Frame).BorderRadius(15).Border(1, color: SolveRioColors.Shade1);
}

/// <summary>
/// Horizontal stack whose children are not clipped; SwitchGroup turns clipping back on.
/// </summary>
public class Row : Stack
{
    public Row()
    {
        Direction = RepeatDirection.Horizontal;
        ClipChildren = false;
    }
}

class FittedRow : Row
{
    public FittedRow() => this.Width(Length.Fit);

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        Width.Update();
    }
}

public class Center : Row
{
    public Center() => HorizontalAlignment = HorizontalAlignment.Center;
}

public class Backstage : Canvas
{
    public Backstage()
    {
        // Starts absolute, ignored and fully transparent, and its size is bound to Root so it
        // covers the whole screen.
        this.Absolute().BackgroundColor(SolveRioColors.BackstageBackground).Ignored().Opacity(0f).NoAutoFlash();
        Width.BindTo(Root.Width);
        Height.BindTo(Root.Height);
    }

    public virtual async Task Show()
    {
        // Brought to front and un-ignored before fading in, so the overlay is on top and active
        // for the whole fade.
        await BringToFront();
        await IgnoredAsync(false);
        await this.AnimateFastAsync(x => x.Opacity(1));
    }

    public virtual async Task Hide()
    {
        // Fades out first so the fade stays visible, then is ignored and sent back, the reverse of
        // Show.
        await this.AnimateSwiftAsync(x => x.Opacity(0));
        await IgnoredAsync(true);
        await SendToBack();
    }
}
