/*
 * Lays out a centred row of small translated links for restoring a purchase, ending a
 * subscription, terms of use and privacy policy, separated by diamond glyphs. Each tap is
 * forwarded to the view model. The restore and cancel links, with the separator after each, are
 * hidden while the model's matching flag is false; terms and privacy are always shown.
 */
namespace UI;

using System;
using System.Threading.Tasks;
using Zebble;

class MembershipFooter : Center
{
    public VM.Components.MembershipFooter Model;

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        var restore = new Hyperlink { Text = "Restore purchase", Xs = true, Translate = true }
            .On(x => x.Tapped, () => Model.TapRestore())
            .Bind("Ignored", () => Model.ShowRestore, x => !x);
        // Bound to the same flag as the restore link, so hiding the link leaves no stray
        // separator.
        var restoreSeparator = new Square().Bind("Ignored", () => Model.ShowRestore, x => !x);

        var cancel = new Hyperlink { Text = "Terminate subscription", Translate = true, Xs = true }
            .On(x => x.Tapped, () => Model.TapCancel())
            .Bind("Ignored", () => Model.ShowCancel, x => !x);
        var cancelSeparator = new Square().Bind("Ignored", () => Model.ShowCancel, x => !x);

        var terms = new Hyperlink { Text = "Terms of use", Translate = true, Xs = true }
            .On(x => x.Tapped, () => Model.TapTerms());
        var termsSeparator = new Square();

        var privacy = new Hyperlink { Text = "Privacy policy", Translate = true, Xs = true }
            .On(x => x.Tapped, () => Model.TapPrivacy());

        await AddRange(new View[] { restore, restoreSeparator, cancel, cancelSeparator, terms, termsSeparator, privacy });
    }
}

/// <summary>
/// Bold text view showing a spaced diamond glyph in the inverted text colour, centred and sized to
/// its content.
/// </summary>
class Square : Bold
{
    public Square() : base(null)
    {
    }

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        Sm = true;
        Text = " ◆ ";
        TextAlignment = Alignment.Middle;
        this.Bind("TextColor", () => Domain.SolveRioColors.InvertedText);
        StylesheetPropertyExtensions.Width(Style, Length.AutoStrategy.Content);
    }
}
