/*
 * Builds four feedback and support screens, each bound to a view model taken from
 * Zebble.Mvvm.ViewModel.The when the view is constructed. Each InitializeFromMarkup awaits the
 * base setup, creates every child view, and wires its taps, bindings and styles. It then nests the
 * children innermost first and adds the root container to the page Body or the popup Content last.
 * GetHelpPage shows a blocking waiting dialog while its embedded web view navigates. The two
 * popups hand their close action to the model.
 */
namespace UI.Pages;

using VM.Pages;
using Domain;
using Zebble;
using System.Threading.Tasks;

[CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Feedback/GetHelpPage.zbl")]
class GetHelpPage : NavBarPage, Zebble.ITemplate<VM.Pages.GetHelpPage>
{
    /// <summary>
    /// The field initializer runs before InitializeFromMarkup, so every binding and tap handler
    /// below reads this one model instance.
    /// </summary>
    public VM.Pages.GetHelpPage Model = Zebble.Mvvm.ViewModel.The<VM.Pages.GetHelpPage>();

    protected override async Task InitializeFromMarkup()
    {
        // Awaited first so the base page has finished its own setup before NavBar.Title is set and
        // children are added to Body.
        await base.InitializeFromMarkup();
        this.NavBar.Title = "Get Help";
        var __matchedSpacer1 = new MatchedSpacer();
        var __header1 = new Header() { Text = "Your account", Lg = true, Translate = true };
        // Each Set lambda changes one style value and returns the same view, so the calls chain.
        // Here the row gets a top margin of 15 and a bottom margin of 7.5.
        var __row1 = new Row().Set(x => { ((global::Zebble.View)x).Style.Margin.Top(15F); ; return x; }).Set(x => { ((global::Zebble.View)x).Style.Margin.Bottom(7.5F); ; return x; });
        var __label1 = new Label() { Text = "Email:", Translate = true };
        var __hGap1 = new HGap();
        var __bold1 = new Bold().Bind("Text", () => Model.Email);
        var __row2 = new Row();
        // This resolves to the nested Label class, whose constructor sets a width of 100. The Set
        // call runs after that constructor, so this row's label switches to container width
        // instead of the fixed 100.
        var __label2 = new Label() { Text = "Registered on:", Translate = true }.Set(x => { ((global::Zebble.View)x).Style.Width = Length.AutoStrategy.Container; ; return x; });
        var __hGap2 = new HGap();
        var __bold2 = new Bold().Bind("Text", () => Model.RegisteredOn);
        var __center1 = new Center().Set(x => { ((global::Zebble.View)x).Style.Margin.Top(7.5F); ; return x; }).Set(x => { ((global::Zebble.View)x).Style.Margin.Bottom(30F); ; return x; });
        // The hyperlink only forwards the tap. The model decides what happens for a wrong account.
        var __hyperlink1 = new Hyperlink() { Text = "Doesn't seem right?", Translate = true }.On(v => v.Tapped, () => Model.TapWrongAccount());
        var __header2 = new Header() { Text = "Subscriptions", Lg = true, Translate = true };
        // Navigation starts a blocking waiting dialog and LoadFinished hides it, so the two
        // handlers work as a pair. The page is bound to Model.SubscriptionQueryUrl, and its height
        // follows its content.
        var __webView1 = new WebView().On(x => x.BrowserNavigating, OnBrowserNavigating).On(x => x.LoadFinished, OnLoadFinished).Bind("Url", () => Model.SubscriptionQueryUrl).Set(x => { ((global::Zebble.View)x).Style.Margin.Top(7.5F); ; return x; }).Set(x => { ((global::Zebble.View)x).Style.Height = Length.AutoStrategy.Content; ; return x; });
        // The converter negates the flag, so the whole voucher block is ignored whenever
        // IsVoucherCodeEnabled is false. ClipChildren is false so children are not clipped to the
        // stack's bounds.
        var __stack1 = new Stack { ClipChildren = false }.Bind("Ignored", () => Model.IsVoucherCodeEnabled, x => !x).Set(x => { ((global::Zebble.View)x).Style.Margin.Top(7.5F); ; return x; });
        var __vGap1 = new VGap { Xs = true };
        var __info1 = new Info() { Text = "Do you have a voucher?", Translate = true };
        var __vGap2 = new VGap { Xs = true };
        var __center2 = new Center();
        var __hyperlink2 = new Hyperlink() { Text = "Use Voucher", Translate = true }.On(v => v.Tapped, () => Model.TapUseVoucher());
        var __info2 = new Info() { Text = "Still have a problem?", Translate = true }.Set(x => { ((global::Zebble.View)x).Style.Margin.Top(30F); ; return x; }).Set(x => { ((global::Zebble.View)x).Style.Margin.Bottom(7.5F); ; return x; });
        var __primaryButton1 = (new PrimaryButton() { Text = "Contact us", Translate = true }).On(v => v.Tapped, () => Model.TapSupport());
        // Inner containers are filled before they are added to their parents, ending with Body.
        await __center2.Add(__hyperlink2);
        await __row1.AddRange(__label1, __hGap1, __bold1);
        await __row2.AddRange(__label2, __hGap2, __bold2);
        await __center1.Add(__hyperlink1);
        await __stack1.AddRange(__vGap1, __info1, __vGap2, __center2);
        // The argument order here is the vertical order of the page, from the account header down
        // to the contact button.
        await __matchedSpacer1.AddRange(__header1, __row1, __row2, __center1, __header2, __webView1, __stack1, __info2, __primaryButton1);
        await Body.Add(__matchedSpacer1);
    }
    /// <summary>
    /// block: true shows the waiting dialog in its blocking form until OnLoadFinished calls
    /// HideWaiting.
    /// </summary>
    Task OnBrowserNavigating() => Dialogs.Current.ShowWaiting(block: true);

    Task OnLoadFinished() => Dialogs.Current.HideWaiting();

    /// <summary>
    /// Shadows any outer Label inside GetHelpPage, so each new Label() in this page is a Regular
    /// text with a fixed width of 100.
    /// </summary>
    class Label : Regular
    {
        public Label()
        {
            this.Width(100);
        }
    }
}

[CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Feedback/FeedbackPopUp.zbl")]
class FeedbackPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.FeedbackPopUp>
{
    /// <summary>
    /// Title, message text and the Submit button's enabled state all come from this model.
    /// </summary>
    public VM.Pages.FeedbackPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.FeedbackPopUp>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        // The popup title follows Model.Intro through a binding rather than a fixed string.
        this.Bind("Title", () => Model.Intro);
        // InputHeight is read once while the view is built and cast to int, which drops any
        // fraction: 152.8 gives a height of 152. Because it is not bound, later changes to
        // InputHeight do not resize the input.
        var __solveRioTextInput1 = new SolveRioTextInput { Placeholder = "Message…", Translate = true, Rounded = true, Lines = 7 }.Bind("Text", () => Model.Message).Set(x => { ((global::Zebble.View)x).Style.Height((int)Model.InputHeight); ; return x; });
        // Enabled is bound to HasMessage, so Submit can be tapped only while the model reports a
        // message.
        var __primaryButton1 = new PrimaryButton() { Text = "Submit", Translate = true }.On(v => v.Tapped, () => Model.TapSubmit()).Bind("Enabled", () => Model.HasMessage).Set(x => { ((global::Zebble.View)x).Style.Margin.Top(7.5F); ; return x; });
        await Content.AddRange(__solveRioTextInput1, __primaryButton1);
    }

    /// <summary>
    /// Closing is delegated to the model instead of the base popup's own close.
    /// </summary>
    public override Task TapClose() => Model.TapClose();
}

[CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Feedback/SupportOptionsPage.zbl")]
class SupportOptionsPage : NavBarPage, Zebble.ITemplate<VM.Pages.SupportOptionsPage>
{
    public VM.Pages.SupportOptionsPage Model = Zebble.Mvvm.ViewModel.The<VM.Pages.SupportOptionsPage>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        this.NavBar.Title = "Support and Feedback";
        var __spacer1 = new Spacer();
        // The image is a fixed 120 high, and Stretch.Fit scales it to fit inside that box.
        var __solveRioImage1 = new SolveRioImage { Path = "images/help.png", Stretch = Stretch.Fit }.Set(x => { ((global::Zebble.View)x).Style.Height = 120; ; return x; });
        var __bold1 = (new Bold { Text = "Try this first", Translate = true, TextAlignment = Alignment.Center }).Set(x => { ((global::Zebble.View)x).Style.Margin.Top(7.5F); ; return x; }).Set(x => { ((global::Zebble.View)x).Style.Margin.Bottom(7.5F); ; return x; });
        var __primaryButton1 = (new PrimaryButton() { Text = "Frequently Asked Questions", Translate = true }).On(v => v.Tapped, () => Model.TapFaq());
        var __bold2 = (new Bold { Text = "Still have a problem?", Translate = true, TextAlignment = Alignment.Center }).Set(x => { ((global::Zebble.View)x).Style.Margin.Top(22.5F); ; return x; }).Set(x => { ((global::Zebble.View)x).Style.Margin.Bottom(7.5F); ; return x; });
        var __primaryButton2 = (new PrimaryButton() { Text = "Get Help", Translate = true }).On(v => v.Tapped, () => Model.TapGetHelp());
        var __bold3 = (new Bold { Text = "Want to support us?", Translate = true, TextAlignment = Alignment.Center }).Set(x => { ((global::Zebble.View)x).Style.Margin.Top(22.5F); ; return x; }).Set(x => { ((global::Zebble.View)x).Style.Margin.Bottom(7.5F); ; return x; });
        var __primaryButton3 = (new PrimaryButton() { Text = "Report a bug", Translate = true }).On(v => v.Tapped, () => Model.TapBug());
        var __primaryButton4 = (new PrimaryButton() { Text = "New idea/suggestion", Translate = true }).On(v => v.Tapped, () => Model.TapIdea()).Set(x => { ((global::Zebble.View)x).Style.Margin.Top(7.5F); ; return x; }).Set(x => { ((global::Zebble.View)x).Style.Margin.Bottom(7.5F); ; return x; });
        var __primaryButton5 = (new PrimaryButton() { Text = "5 Star Rating", Translate = true }).On(v => v.Tapped, () => Model.TapRate());
        // Same negated-binding pattern: the beta section is ignored unless TestingAvailable is
        // true.
        var __stack1 = new Stack().Bind("Ignored", () => Model.TestingAvailable, x => !x);
        var __bold4 = (new Bold { Text = "Want to test new features earlier?", Translate = true, TextAlignment = Alignment.Center }).Set(x => { ((global::Zebble.View)x).Style.Margin.Top(22.5F); ; return x; }).Set(x => { ((global::Zebble.View)x).Style.Margin.Bottom(7.5F); ; return x; });
        var __primaryButton6 = (new PrimaryButton() { Text = "Latest Beta version", Translate = true }).On(v => v.Tapped, () => Model.TapTester());
        await __stack1.AddRange(__bold4, __primaryButton6);
        // Buttons appear in this order under the image, with the optional beta stack last.
        await __spacer1.AddRange(__solveRioImage1, __bold1, __primaryButton1, __bold2, __primaryButton2, __bold3, __primaryButton3, __primaryButton4, __primaryButton5, __stack1);
        await Body.Add(__spacer1);
    }
}

[CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Feedback/ReviewPromptPopUp.zbl")]
class ReviewPromptPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.ReviewPromptPopUp>
{
    public VM.Pages.ReviewPromptPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ReviewPromptPopUp>();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        var __stack1 = new Stack();
        var __bigTitle1 = new BigTitle() { Text = "How do you feel about SolveRio?", Translate = true };
        var __item1 = new Item().On(v => v.Tapped, () => Model.TapLove()).Set(x => { ((global::Zebble.View)x).Style.Margin.Top(22.5F); ; return x; }).Set(x => { ((global::Zebble.View)x).Style.Margin.Bottom(7.5F); ; return x; });
        var __bold1 = new Bold { Text = "I love it", Translate = true };
        var __hGap1 = new HGap { Xxs = true };
        var __lexi1 = new Lexi { Path = "Images/Lexi/01_love_it.png" };
        var __item2 = new Item().On(v => v.Tapped, () => Model.TapLove());
        var __bold2 = new Bold { Text = "I like it", Translate = true };
        var __hGap2 = new HGap { Xxs = true };
        var __lexi2 = new Lexi { Path = "Images/Lexi/02_like_it.png" };
        var __item3 = new Item().On(v => v.Tapped, () => Model.TapFeedback()).Set(x => { ((global::Zebble.View)x).Style.Margin.Top(7.5F); ; return x; });
        var __bold3 = new Bold { Text = "I'm not sure", Translate = true };
        var __hGap3 = new HGap { Xxs = true };
        var __lexi3 = new Lexi { Path = "Images/Lexi/03_not_sure.png" };
        // Each item lays out its label, a small gap and its image side by side because Item is
        // horizontal.
        await __item1.AddRange(__bold1, __hGap1, __lexi1);
        await __item2.AddRange(__bold2, __hGap2, __lexi2);
        await __item3.AddRange(__bold3, __hGap3, __lexi3);
        await __stack1.AddRange(__bigTitle1, __item1, __item2, __item3);
        await Content.Add(__stack1);
    }

    public override Task TapClose() => Model.TapClose();

    /// <summary>
    /// A ContentFrame laid out horizontally, with a 1-wide border that is Eggplant, or White when
    /// OrIfDark selects the dark variant.
    /// </summary>
    class Item : ContentFrame
    {
        public Item()
        {
            this.Set(x => { x.Direction = RepeatDirection.Horizontal; }).Border(width: 1f, color: Domain.SolveRioColors.Eggplant.OrIfDark(Domain.SolveRioColors.White));
        }
    }

    class Text : Regular
    {
        public Text()
        {
            this.Width(Length.AutoStrategy.Content).Height(60);
        }
    }

    /// <summary>
    /// A square 60-sized image. Each instance gets its own Path when it is created.
    /// </summary>
    class Lexi : Zebble.ImageView
    {
        public Lexi()
        {
            this.Size(60);
        }
    }
}
