/*
 * Font helpers switch between Poppins weight files and set the matching bold and italic flags.
 * SolveRioTextView exposes these helpers and the size presets as settable properties, along with
 * dimming for disabled views and an optional underline. The small subclasses preset weight, size,
 * colour and alignment.
 */
using UI;
using System;
using System.Threading.Tasks;
using Domain;
using Zebble;
using Olive;

static class TextExtensions
{
    public static T Bolder<T>(this T view) where T : View
    {
        // The font name pairs a file name with the family name after '#'.
        view.Style.Font.Name = "Poppins-Bold.otf#Poppins";
        view.Style.Font(bold: true);
        return view;
    }

    public static T Bold<T>(this T view) where T : View
    {
        view.Style.Font.Name = "Poppins-SemiBold.otf#Poppins";
        view.Style.Font(bold: true);
        return view;
    }

    public static T Regular<T>(this T view) where T : View
    {
        view.Style.Font.Name = "Poppins-Regular.otf#Poppins";
        // Regular clears both italic and bold; the other helpers change only one flag.
        view.Style.Font(italic: false, bold: false);
        return view;
    }

    public static T Light<T>(this T view) where T : View
    {
        view.Style.Font.Name = "Poppins-Light.otf#Poppins";
        view.Style.Font(bold: false);
        return view;
    }

    public static T Italic<T>(this T view) where T : View
    {
        view.Style.Font.Name = "Poppins-LightItalic.otf#Poppins";
        view.Style.Font(italic: true);
        return view;
    }

    public static T OpacityIf<T>(this T @this, bool enabled) where T : View
        => @this.NoAutoFlash().Opacity(enabled ? 1 : 0.35f);
}

public class SolveRioTextView : TextView
{
    /// <summary>
    /// Any assignment, even false, applies the style; only Translate checks the value.
    /// </summary>
    public bool Italic { set => this.Italic(); }
    public bool Light { set => this.Light(); }
    public bool Regular { set => this.Regular(); }
    public bool Bold { set => this.Bold(); }
    public bool Bolder { set => this.Bolder(); }
    public bool Translate { set { if (value) this.Translate(); } }
    public bool Underline { get; set; }

    public override bool Enabled
    {
        get => base.Enabled;
        set { base.Enabled = value; this.OpacityIf(value); }
    }

    public override string Text
    {
        // When AdjustFont is positive, AdjustFont is reapplied with the fixed second argument 11
        // on every text change.
        get => base.Text; set { base.Text = value; if (AdjustFont > 0) this.AdjustFont(AdjustFont, 11); }
    }

    public int AdjustFont { get; set; }

    /// <summary>
    /// Every instance starts at size 15 with the Text2 colour.
    /// </summary>
    public SolveRioTextView() => this.Default().TextColor(SolveRioColors.Text2);

    public float FontSize { set => this.Font(value); }
    public Color TextColor
    {
        get => base.TextColor;
        // The border is recoloured here only if Underline was already set. OnPreRender draws the
        // border again in any case.
        set { base.TextColor = value; if (Underline) this.Border(color: value); }
    }
    /// <summary>
    /// The size presets run from 33 down to 11. As with the weights, any assigned value applies
    /// them.
    /// </summary>
    public bool Xxxxl { set => this.Font(33); }
    public bool Xxxl { set => this.Font(22); }
    public bool Xxl { set => this.Font(20); }
    public bool Xl { set => this.Font(18); }
    public bool Lg { set => this.Font(16); }
    public bool Default { set => this.Font(15); }
    public bool Sm { set => this.Font(14); }
    public bool Xs { set => this.Font(13); }
    public bool Xxs { set => this.Font(11); }

    public Action<SolveRioTextView> Animation { get; set; }

    public bool PlayAnimation
    {
        set
        {
            // A false value or a missing Animation does nothing. Otherwise the callback runs as
            // the Change step of a one-second animation.
            if (!value) return;

            if (Animation == null) return;

            this.Animate(new Animation
            {
                Duration = 1.Seconds(),
                Change = () =>
            {
                Animation(this);
            }
            });
        }
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        // Draws the underline as a 1-pixel bottom border in the current text colour.
        if (Underline) this.Border(bottom: 1, color: TextColor);
    }
}

static class SolveRioTextViewExtensions
{
    /// <summary>
    /// Fluent wrappers that assign the size preset properties.
    /// </summary>
    public static T Xxxxl<T>(this T @this) where T : SolveRioTextView => @this.Set(x => x.Xxxxl = true);
    public static T Xxxl<T>(this T @this) where T : SolveRioTextView => @this.Set(x => x.Xxxl = true);
    public static T Xxl<T>(this T @this) where T : SolveRioTextView => @this.Set(x => x.Xxl = true);
    public static T Xl<T>(this T @this) where T : SolveRioTextView => @this.Set(x => x.Xl = true);
    public static T Lg<T>(this T @this) where T : SolveRioTextView => @this.Set(x => x.Lg = true);
    public static T Default<T>(this T @this) where T : SolveRioTextView => @this.Set(x => x.Default = true);
    public static T Sm<T>(this T @this) where T : SolveRioTextView => @this.Set(x => x.Sm = true);
    public static T Xs<T>(this T @this) where T : SolveRioTextView => @this.Set(x => x.Xs = true);
    public static T Xxs<T>(this T @this) where T : SolveRioTextView => @this.Set(x => x.Xxs = true);
}

public class Regular : SolveRioTextView
{
    public Regular() => this.Regular();
}

class Header : Bold
{
    /// <summary>
    /// Sets the BrandGreen text colour.
    /// </summary>
    public Header() => this.TextColor(SolveRioColors.BrandGreen);
}

class Subtitle : Bold
{
    public Subtitle() => this.Lg();
}

class ListTitle : Regular
{
    public ListTitle() => this.Sm().Wrap();
}

public class Title : Bold
{
    public Title() => this.Xl().TextAlignment(Alignment.Center);
}

class BigTitle : Title
{
    public BigTitle() => this.Xxxl();
}

public class Info : Light
{
    /// <summary>
    /// Full width, Xs size, faint colour and centred.
    /// </summary>
    public Info() => this.Width(100.Percent()).Xs().TextColor(SolveRioColors.FaintText).TextAlignment(Alignment.Center);
}

public class Light : SolveRioTextView
{
    /// <summary>
    /// Applies the Light font when constructed.
    /// </summary>
    public Light() => this.Light();
}
