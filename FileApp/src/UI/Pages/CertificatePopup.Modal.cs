/*
 * Builds a modal that offers a free certificate and decides when it may appear. Launch stores the
 * caller's uncover count in a static field, and ShowingCondition checks that count together with
 * session data and a word tally before asking Nav to show the popup. When the popup initializes,
 * it stamps the visit time into the session, and that stamp is what the one-week check reads on
 * later launches. Tapping Apply downloads an id string for the current user, opens the certificate
 * page in the browser with it, and then closes the modal.
 */
namespace UI.Pages;

using Domain;
using Olive;
using System;
using System.Linq;
using System.Text;
using Zebble;
using SolveRio;
using System.Threading.Tasks;

class CertificatePopup : BaseModal
{
    public TextView BigHeader = new();
    public ImageView CertificateImage = new();
    public PrimaryButton ApplyButton = new();
    /// <summary>
    /// Set by Launch just before ShowingCondition reads it; it is static so the check can run
    /// before any instance of the popup exists.
    /// </summary>
    static int UncoveredCount;
    static readonly AnalyticsScope NavigationScope;

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        var stack = new Stack().Set(x => x.Style.Padding(top: 0, right: 35, bottom: 0, left: 35));

        BigHeader.Id = "BigHeader";
        BigHeader.Text = "Get your Certificate";
        BigHeader.Set(x => x.Style.Font.Size = 20)
            .Set(x => x.Style.Margin.Bottom = 8)
            .Set(x => x.Style.TextAlignment = Alignment.Middle);

        var freeText = new TextView() { Text = "100% FREE for the first 1000 users." }.Set(x => x.Style.Font.Size = 14)
            .Set(x => x.Style.Margin.Bottom = 8)
            .Set(x => x.Style.TextAlignment = Alignment.Middle);

        var costText = new TextView() { Text = "(normal cost: $39)" }.Set(x => x.Style.Font.Size = 13)
            .Set(x => x.Style.Margin.Bottom = 8)
            .Set(x => x.Style.TextAlignment = Alignment.Middle);

        var imageCenter = new Center();

        CertificateImage.Id = "CertificateImage";
        CertificateImage.Path = "images/certificate.png";
        CertificateImage.Set(x => x.Style.Height = 200)
            .Set(x => x.Style.Width = 200)
            .Set(x => x.Style.Margin.Bottom = 8);

        var buttonCenter = new Center().Set(x => x.Style.Width = Length.AutoStrategy.Container);

        ApplyButton.Id = "ApplyButton";
        ApplyButton.Text = "Apply Now";
        ApplyButton.On(X => X.Touched, ApplyButtonTapped)
            .Set(x => x.Style.Width = 205)
            .Set(x => x.Style.BorderRadius = 25);

        await imageCenter.Add(CertificateImage);
        await buttonCenter.Add(ApplyButton);
        await stack.AddRange(new View[] { BigHeader, freeText, costText, imageCenter, buttonCenter });
        await Content.Add(stack);
    }

    /// <summary>
    /// Adds up counts from three Knowledge sources; for example, 1500 known, 400 started and 100
    /// deferred give 2000, which exactly meets the threshold in ShowingCondition.
    /// </summary>
    static int TotalUnCoveredCount =>
        Knowledge.KnownWordIds().Count() +
        Knowledge.StartedLearning().Count() +
        Knowledge.StartLater().Length;

    static bool ShowingCondition
    {
        get
        {
            // All four parts must hold: the count is exactly 5 (4 or 6 fails), the last visit's
            // date is earlier than the UTC date one week ago, a LinkedIn account is linked with a
            // tally of at least 2000, and LinkedInPopup.HasShown is false.
            if (UncoveredCount == 5 &&
                (UserSession.Current.LastCertificationPopupVisit.Date.IsBefore(DateTime.UtcNow.AddWeeks(-1).Date) &&
                UserSession.Current.HasLinkedInAccount && TotalUnCoveredCount >= 2000) &&
                !LinkedInPopup.HasShown)
                return true;

            return false;
        }
    }

    public static async Task Launch(int uncoverCount)
    {
        UncoveredCount = uncoverCount;

        if (ShowingCondition)
            await Nav.ShowPopUp<CertificatePopup>();
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        // Because the stamp is set here, any Launch within the next week fails the date check in
        // ShowingCondition.
        UserSession.Current.LastCertificationPopupVisit = DateTime.UtcNow;

        Analytics.Record(NavigationScope, "Enter");
    }

    async Task ApplyButtonTapped()
    {
        Analytics.Record(NavigationScope, "Apply");

        var encoding = Encoding.UTF8;

        // The response bytes are decoded as UTF-8 into the id that is placed in the certificate
        // URL.
        var data = await Device.Network.Download(UrlDiscovery.GetCertificationIdUrl(UserSession.Current.UserId).AsUri());

        var encodedUid = encoding.GetString(data);

        await Device.OS.OpenBrowser(UrlDiscovery.GetCertificationUrl(encodedUid));
        // The modal closes only after the browser call has returned.
        await CloseTouched();
    }
}
