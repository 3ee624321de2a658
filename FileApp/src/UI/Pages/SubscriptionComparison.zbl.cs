/*
 * Builds a page that compares Basic and Pro features. `IsFromPreferences` picks the top section.
 * When it is true, the image-and-banner row and the Continue button are dropped and the benefits
 * carousel is shown. When it is false, the carousel is dropped and the other two are shown. Below
 * that, a fixed header table labelled Basic and Pro sits above a scrolling table of item rows. The
 * nested `Table`, `Column`, `FeatureName`, `Header` and `CheckMark` classes style both tables the
 * same way, so the header cells line up with the item cells.
 */
namespace UI.Pages;

using Domain;
using System;
using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using Zebble.Services.Css;
using Olive;

[CacheView, Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Pro/SubscriptionComparison.zbl")]
class SubscriptionComparison : UI.NavBarPage, ITemplate<VM.Pages.SubscriptionComparison>
{
    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        var __vGap1 = new VGap();
        var __hSpacer1 = new HSpacer().Bind("Ignored", () => Model.IsFromPreferences);
        // The image is dropped from the layout when `Model.IsIranian` is true. The banner beside
        // it still shows.
        var __solveRioImage1 = new SolveRioImage { Path = "Images/Lexi/Lexis-Choice.png", Stretch = Stretch.Default }.Bind("Ignored", () => Model.IsIranian).Set(x => x.Style.Height = 82);
        // Taps on the banner's `PricesButton` go to `Model.TapIranianBanner`. That method group is
        // read from `Model` here, when the controls are built.
        var __buyInIran1 = (new BuyInIran()).On(x => x.PricesButton.Tapped, Model.TapIranianBanner, file: "/Users/builder/clone/App.UI/.zebble-generated.cs", line: 5922);
        // The negated binding shows this stack only when `IsFromPreferences` is true, the opposite
        // of the section above.
        var __stack1 = new Stack().Bind("Ignored", () => Model.IsFromPreferences, x => !x);
        var __hSpacer2 = new HSpacer();
        var __bigTitle1 = new BigTitle { Text = "12 Reasons to Join", Translate = true }.Bind("TextColor", () => SolveRioColors.Grape3.OrIfDark(SolveRioColors.White, file: "/Users/builder/clone/App.UI/.zebble-generated.cs", line: 5929));
        var __vGap2 = new VGap { Xs = true };
        var __modules_ProBenefitsCarousel1 = new UI.Modules.ProBenefitsCarousel();
        var __vGap3 = new VGap();
        var __hSpacer3 = new HSpacer();
        // `Table` pads 10 on every side. This removes the bottom padding, and the second table
        // removes its top padding, so no gap is left where the two tables meet.
        var __table1 = new Table().Set(x => x.Style.Padding.Bottom = 0);
        var __row1 = new Row().Set(x => x.Style.Height(35));
        var __featureName1 = new FeatureName();
        var __column1 = new Column();
        var __column2 = new Column();
        var __vStickyScroll1 = new VStickyScroll();
        var __hSpacer4 = new HSpacer();
        var __table2 = new Table().Set(x => x.Style.Padding.Top = 0);
        // An item size of 30 matches the 30 height that `ItemView` sets on each row. The header
        // row is 35 high.
        var __collectionView1 = new Zebble.CollectionView<VM.Pages.SubscriptionComparison.Item, SubscriptionComparison.ItemView> { Source = Model.Items, ItemSize = 30 };
        var __spacer1 = new Spacer();
        var __primaryButton1 = (new PrimaryButton { Text = "Continue", Translate = true }.Bind("Ignored", () => Model.IsFromPreferences)).On(x => x.Tapped, () => Model.TapContinue(), file: "/Users/builder/clone/App.UI/.zebble-generated.cs", line: 5965);
        var __vGap4 = new VGap { Xs = true };
        // The footer gets its own child view model rather than the whole page model.
        var __membershipFooter1 = new MembershipFooter { Model = Model.MembershipFooter };
        var __header1 = new Header { Text = "Basic", AdjustFont = 4 };
        var __header2 = new Header { Text = "Pro", AdjustFont = 4 };
        // The nesting is built from the inside out before the top-level sections go into `Body`.
        await __column1.Add(__header1);
        await __column2.Add(__header2);
        await __row1.AddRange(__featureName1, __column1, __column2);
        await __table2.Add(__collectionView1);
        await __hSpacer2.Add(__bigTitle1);
        await __table1.Add(__row1);
        await __hSpacer4.Add(__table2);
        await __hSpacer1.AddRange(__solveRioImage1, __buyInIran1);
        await __stack1.AddRange(__hSpacer2, __vGap2, __modules_ProBenefitsCarousel1);
        await __hSpacer3.Add(__table1);
        await __vStickyScroll1.Add(__hSpacer4);
        await __spacer1.AddRange(__primaryButton1, __vGap4, __membershipFooter1);
        await Body.AddRange(__vGap1, __hSpacer1, __stack1, __vGap3, __hSpacer3, __vStickyScroll1, __spacer1);
    }

    /// <summary>
    /// The back button goes to `Model.TapBack` instead of the base page's default back handling.
    /// </summary>
    public override Task OnBackTapped() => Model.TapBack();

    public new VM.Pages.SubscriptionComparison Model = ViewModel.The<VM.Pages.SubscriptionComparison>();

    [CacheView, Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Pro/SubscriptionComparison.zbl")]
    public class ItemView : Row, ITemplate<VM.Pages.SubscriptionComparison.Item>
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Style.Height(30);
            var __featureName1 = new FeatureName().Bind("Text", () => Model.Name);
            var __column1 = new Column();
            // In the Basic column the check shows at 0.4 opacity, and only for items where `IsPro`
            // is false. Pro-only features leave that cell empty.
            var __checkMark1 = new CheckMark { Opacity = 0.4f }.Bind("Visible", () => Model.IsPro, x => !x);
            var __column2 = new Column();
            // The Pro column's check has no binding, so every item shows it.
            var __checkMark2 = new CheckMark();
            await __column1.Add(__checkMark1);
            await __column2.Add(__checkMark2);
            await AddRange(__featureName1, __column1, __column2);
        }

        public new VM.Pages.SubscriptionComparison.Item Model = ViewModel.The<VM.Pages.SubscriptionComparison.Item>();
    }

    public class Table : Stack
    {
        /// <summary>
        /// Frame background with 10 padding on every side. The two tables in the page cancel part
        /// of this padding.
        /// </summary>
        public Table() => this.BackgroundColor(SolveRioColors.Frame3).Padding(10);

    } 

    public class Column : Center
    {
        /// <summary>
        /// A fixed 50 width plus a 5 left margin is used in both the header row and the item rows,
        /// which keeps the columns aligned.
        /// </summary>
        public Column() => this.Width(50).Height(Length.AutoStrategy.Container).BackgroundColor(SolveRioColors.Eggplant6.OrIfDark(SolveRioColors.Black3, file: "/Users/builder/clone/App.UI/Views/Pro/SubscriptionComparison.zbl.cs", line: 26)).Margin(left: 5);

    } 

    public class FeatureName : ListTitle
    {
        /// <summary>
        /// Fills its container, translates its text, and uses 5 padding.
        /// </summary>
        public FeatureName() => this.TextColor(SolveRioColors.Text).Size(Length.AutoStrategy.Container).Translate().Padding(5);

    } 

    public class Header : FeatureName
    {
        /// <summary>
        /// Keeps `FeatureName`'s colour and padding, switches to extra-small text, and sizes its
        /// width to the text so the label fits within the 50-wide column.
        /// </summary>
        public Header() => this.Xs().Width(Length.AutoStrategy.Content);
    } 

    public class CheckMark : Icon
    {
        /// <summary>
        /// A 24-unit "check" icon with 3 padding.
        /// </summary>
        public CheckMark() => this.Size(24).Padding(3).Of("check");
    } 
} 
