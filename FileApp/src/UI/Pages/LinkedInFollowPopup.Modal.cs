/*
 * Builds a modal inviting the user to follow on LinkedIn, with Thanks and Follow buttons separated
 * by a spacer. InitializeFromMarkup lays out the views, OnInitializing applies theme colours, and
 * OnPreRender binds the spacer's width to its parent and to both buttons. Follow records an
 * analytics event, closes the modal and then opens the LinkedIn URL in the browser, while Thanks
 * only closes the modal.
 */
namespace UI.Pages;

using Domain;
using System;
using System.Threading.Tasks;
using Zebble;
using SolveRio;

class LinkedInFollowPopup : BaseModal
{
    public TextView BigHeader = new();
    public ImageView LinkedinImage = new();
    public SecondaryButton NoButton = new();

    public Row BlankSpace = new();

    public PrimaryButton YesButton = new();
    static readonly AnalyticsScope NavigationScope;


    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        var stack = new Stack().Set(x => x.Style.Padding(top: 0, right: 35, bottom: 0, left: 35));

        BigHeader.Id = "BigHeader";
        BigHeader.Text = "Follow us on LinkedIn to learn about the latest news.";
        BigHeader.Set(x => x.Style.Height = Length.AutoStrategy.Content)
            .Set(x => x.Style.Width = Length.AutoStrategy.Container)
            .Set(x => x.Style.Font.Size = 20)
            .Set(x => x.Style.Margin.Bottom = 16)
            .Set(x => x.Style.TextAlignment = Alignment.Middle);

        var imageCenter = new Center();

        LinkedinImage.Id = "LinkedinImage";
        LinkedinImage.Path = "images/follow-us.png";
        LinkedinImage.Set(x => x.Style.Height = 200)
            .Set(x => x.Style.Width = 200)
            .Set(x => x.Style.Margin.Bottom = 16);

        var buttonsCenter = new Center().Set(x => x.Style.Width = Length.AutoStrategy.Container);

        NoButton.Id = "NoButton";
        NoButton.Text = "Thanks";
        // Thanks is wired straight to CloseTouched, so unlike Follow it records no analytics
        // event.
        NoButton.On(X => X.Touched, CloseTouched)
            .Set(x => x.Style.Width = 120)
            .Set(x => x.Style.BorderRadius = 15);

        // The spacer gets no fixed width; its width comes from the binding set up in OnPreRender.
        BlankSpace.Id = "BlankSpace";

        YesButton.Id = "YesButton";
        YesButton.Text = "Follow";
        YesButton.On(X => X.Touched, ShowLinkedInPage)
            .Set(x => x.Style.Width = 120)
            .Set(x => x.Style.BorderRadius = 15);

        await imageCenter.Add(LinkedinImage);
        await buttonsCenter.AddRange(new View[] { NoButton, BlankSpace, YesButton });
        await stack.AddRange(new View[] { BigHeader, imageCenter, buttonsCenter });
        await Content.Add(stack);
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        Header.Margin(left: 10.0f);

        this.Background(UIContext.WhetherTheme(SolveRioColors.Grey2, Colors.Transparent));
        BigHeader.TextColor(UIContext.WhetherTheme(SolveRioColors.DarkJ, SolveRioColors.Eggplant));
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();

        // The spacer takes a third of the width left after both buttons; for example, a 330-wide
        // parent with two 120-wide buttons leaves 90, so the spacer is 30. The width is derived
        // from the parent and both button widths, so it changes with any of the three.
        BlankSpace.Width.BindTo(
            BlankSpace.Parent.Width,
            NoButton.Width,
            YesButton.Width,
            (pw, nw, yw) => (pw - (nw + yw)) / 3);
    }

    async Task ShowLinkedInPage()
    {
        Analytics.Record(NavigationScope, "FollowLink");

        // The modal is closed before the browser opens.
        await CloseTouched();
        await Device.OS.OpenBrowser(UrlDiscovery.GetLinkedInUrl());
    }
}
