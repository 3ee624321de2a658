/*
 * Renders a single mandatory notification as a card with an icon, a title, a close button, body
 * text and an optional action button. The notification sits in a private bindable, and every text,
 * icon and flag is derived from it with null-safe reads, so an unset item gives empty text and
 * left alignment. Closing marks the item dismissed and asks the home view model for the next one.
 * The action button first runs the notification's own tap handler and then dismisses it the same
 * way.
 */
namespace UI.Pages;

using Zebble;
using Zebble.Mvvm;
using Domain;
using VM.Pages;
using VM.Components;
using Olive;
using System.Threading.Tasks;
using System;
using UI.Modules;
using Domain.Notifications;

[Css.SourceCode("Views/Home/NotificationBanner.zbl"), Olive.EscapeGCop("Auto-generated")]
class NotificationBanner : Stack
{
    /// <summary>
    /// Turquoise in light mode and eggplant otherwise; rebuilt on each read from Session.IsLight.
    /// </summary>
    static Bindable<Color> BGColor => Session.IsLight.Get(x => x ? SolveRioColors.Turquoise3 : SolveRioColors.Eggplant7);
    static Bindable<Color> ButtonColor => Session.IsLight.Get(x => x ? SolveRioColors.Turquoise : SolveRioColors.Violet7);
    /// <summary>
    /// Write-only: setting it pushes the value into Item, which refreshes every derived bindable.
    /// </summary>
    public MandatoryNotification Notification { set => Item.Set(value); }

    Bindable<string> IconPath => Item.Get(x => x?.IconPath);
    Bindable<string> Title => Item.Get(x => x?.Title);
    Bindable<string> Text => Item.Get(x => x?.Text);
    /// <summary>
    /// Falls back to Left when there is no notification or no alignment.
    /// </summary>
    Bindable<Alignment> TextAlignment => Item.Get(x => x?.TextAlignment ?? Alignment.Left);
    Bindable<bool> HasCustomIcon => IconPath.Get(x => x.HasValue());
    Bindable<string> ActionText => Item.Get(x => x?.ActionText);
    /// <summary>
    /// The action button is hidden when ActionText is empty.
    /// </summary>
    Bindable<bool> NoAction => ActionText.Get(x => x.IsEmpty());

    public Spacer Content = new();
    /// <summary>
    /// Used only to request the next notification after a dismissal.
    /// </summary>
    VM.Pages.Home Model = ViewModel.The<VM.Pages.Home>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        var row = new Row();
        Content.Id = "Content";
        Content.Bind("BackgroundColor", () => BGColor);
        var headerRow = new Row().Set(x =>
        {
            x.Style.Margin.Bottom = 15;
        });
        // With an IconPath, the centred icon–title–icon group shows and the default icon and plain
        // title are hidden. Without one, the default info icon and the plain title show instead.
        var defaultIcon = new Icon { Of = "info2" }.Bind("Ignored", () => HasCustomIcon);
        var middle = new Middle();
        var center = new Center().Bind("Ignored", () => HasCustomIcon, x => !x);
        var leftIcon = new Icon { Sm = true }.Bind("Of", () => IconPath);
        // Only the centred title follows TextAlignment; the plain title does not.
        var centeredTitle = new Bold { Translate = true, Wrap = true }.Bind("Text", () => Title).Bind("TextAlignment", () => TextAlignment);
        var rightIcon = new Icon { Sm = true }.Bind("Of", () => IconPath);
        var title = new Bold { Translate = true, Wrap = true }.Bind("Ignored", () => HasCustomIcon).Bind("Text", () => Title);
        var hGap = new HGap { Xs = true };
        var fittedMiddle = new FittedMiddle();
        var closeIcon = new XIcon().On(x => x.Tapped, TapDismiss);
        var text = new Regular { Translate = true, Wrap = true, Sm = true }.Bind("Text", () => Text).Bind("TextAlignment", () => TextAlignment).Set(x =>
        {
            x.Style.Margin.Bottom = 15;
        });
        var actionButton = new PrimaryButton { Translate = true, Dense = true }.Bind("Text", () => ActionText).Bind("BackgroundColor", () => ButtonColor).Bind("Ignored", () => NoAction).On(x => x.Tapped, () => Tap());
        await center.AddRange(new View[] { leftIcon, centeredTitle, rightIcon });
        await middle.AddRange(new View[] { center, title });
        await fittedMiddle.Add(closeIcon);
        await headerRow.AddRange(new View[] { defaultIcon, middle, hGap, fittedMiddle });
        await Content.AddRange(new View[] { headerRow, text, actionButton });
        await row.Add(Content);
        await Add(row);
    }

    Task TapDismiss()
    {
        // The null-conditional lets a dismissal with no item still move on to the next
        // notification.
        Item.Value?.MarkAsDismissed();
        return Model.TapNextNotification();
    }

    async Task Tap()
    {
        // The notification's action finishes before the dismissal asks for the next notification.
        await Item.Value.OnTapped();
        await TapDismiss();
    }

    /// <summary>
    /// As a field initializer this is set before the constructor body runs, so the bindables above
    /// can read it even though it is declared last.
    /// </summary>
    readonly Bindable<MandatoryNotification> Item = new();
}
