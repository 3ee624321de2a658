/*
 * Shows the user's heart count with an icon and opens the EarnHearts page on tap. Count is set
 * from HeartTransaction at start and again each time HeartsChanged fires. Pro subscribers see "∞"
 * and a full heart whatever the count. The text and icon are bindings derived from Count, so a
 * subscription change must refresh them by hand.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Billing;

class HeartsCount : Row
{
    public readonly Bindable<int> Count = new();

    public Bindable<string> Text => Count.Get(value => BillingContext.Current.HasPro() ? "∞" : value.ToString());

    Bindable<string> IconPath => Count.Get(value =>
    {
        // A non-pro user with 0 or fewer hearts gets "no-heart.png"; otherwise "heart.png".
        var ico = BillingContext.Current.HasPro() || value > 0 ? "" : "no-";
        return $"Images/Icons/{ico}heart.png";
    });

    ImageView HeartIcon = new ImageView().Id("HeartIcon");
    TextView HeartText = new TextView().Id("HeartText");

    public HeartsCount() => AutoFlash = false;

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        Tapped.Handle(OnTapped);

        this.Width(60);

        // Both bindings recompute from Count, so setting Count updates the text and icon together.
        HeartText.Bind("Text", () => Text);
        HeartIcon.Bind("Path", () => IconPath);
        HeartIcon.PseudoCssState = "small";

        // The class is chosen once here, from the text at this moment.
        HeartText.CssClass("infinite".OnlyWhen(HeartText.Text == "∞"));

        await AddRange(HeartIcon, HeartText);

        HeartTransaction.HeartsChanged += () => OnHeartsChanged(HeartTransaction.GetTotalAvailable());
        // Pro status is outside Count, so these events re-run the derived bindings without
        // changing the count.
        BillingContext.SubscriptionRestored.Handle(Refresh);
        BillingContext.SubscriptionPurchased.Handle(Refresh);

        Count.Set(HeartTransaction.GetTotalAvailable());

        await IgnoredAsync(BillingContext.Current.HasPro());
    }

    void OnHeartsChanged(int value) => Count.Set(value);

    void Refresh()
    {
        Text.Refresh();
        IconPath.Refresh();
    }

    Task OnTapped() => Nav.Forward<UI.Pages.EarnHearts>();
}
