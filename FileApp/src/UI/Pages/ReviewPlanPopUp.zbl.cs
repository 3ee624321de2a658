/*
 * Fitted pop-up that shows a review plan: a bound title, two translated summary lines, and a "Next
 * review:" heading that is ignored for new items. Below these come a scrollable list of radio
 * options and a Continue button. Every shown value is bound to the view model, and taps go back to
 * it. Continue is only enabled while the model reports a selection, and closing is handed to the
 * model's TapClose. Each list row is an ItemView radio bound to one Item's text and selected
 * state.
 */
using Domain;
using Zebble.Services.Css;

namespace UI.Pages
{
    using VM.Pages;

    [EscapeGCop("Auto-generated")]
    [CacheView]
    [SourceCode("Views/Practice/Challenge/Cards/ReviewPlanPopUp.zbl")]
    class ReviewPlanPopUp : BaseFittedPopUp, ITemplate<VM.Pages.ReviewPlanPopUp>
    {
        public VM.Pages.ReviewPlanPopUp Model = ViewModel.The<VM.Pages.ReviewPlanPopUp>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var title = new BigTitle()
                    .Set(_ => _.Style.Margin.Bottom(7.5f))
                    .Bind("Text", () => Model.Title).Bind("TextColor", () => SolveRioColors.Turquoise);
            var firstLearnt = new Regular { TextAlignment = Alignment.Center, Translate = true }
                    .Bind("Text", () => Model.FirstLearntText)
                    .Set(_ => _.Style.Margin.Bottom(7.5f));
            var totalRemembered = new Regular { TextAlignment = Alignment.Center, Translate = true }
                    .Bind("Text", () => Model.TotalRememberedText)
                    .Set(_ => _.Style.Margin.Bottom(15f));

            // Only the heading sits in this stack, so binding Ignored to IsNew drops the heading
            // for new items while the item list below stays.
            var nextReviewStack = new Stack().Bind("Ignored", () => Model.IsNew);
            var nextReview = new Regular { Translate = true, Text = "Next review:" }
                    .Set(_ => _.Style.Margin.Bottom(7.5f));

            var itemsStack = new Stack();
            var scroller = new ScrollView();
            // Rows use a fixed item size of 40, and the source is the model's Items collection.
            var items = new CollectionView<VM.Pages.ReviewPlanPopUp.Item, ItemView>
            {
                Source = Model.Items,
                ItemSize = 40
            };

            var continueButton = new PrimaryButton
                    {
                        Translate = true,
                        Text = "Continue"
                    }
                    .On(x => x.Tapped, () => Model.TapContinue())
                    .Bind("Enabled", () => Model.HasSelected)
                    .Set(_ => _.Style.Margin.Top(7.5f));

            // The nested containers are filled first, then all sections are added to Content in
            // display order.
            await scroller.Add(items);
            await nextReviewStack.Add(nextReview);
            await itemsStack.Add(scroller);

            await Content.AddRange(new View[] { title, firstLearnt, totalRemembered, nextReviewStack, itemsStack, continueButton });
        }

        public override Task TapClose() => Model.TapClose();
        [EscapeGCop("Auto-generated")]
        [CacheView]
        [SourceCode("Views/Practice/Challenge/Cards/ReviewPlanPopUp.zbl")]
        public class ItemView : Stack, ITemplate<VM.Pages.ReviewPlanPopUp.Item>
        {
            public VM.Pages.ReviewPlanPopUp.Item Model = ViewModel.The<VM.Pages.ReviewPlanPopUp.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                await Add(new CustomRadio { }
                    .On(children => children.Tapped, () =>
                    {
                        // The tap goes to the item model, and the Checked binding reflects the
                        // Selected value that results.
                        Model.Tap();
                    })
                    .Bind("Text", () => Model.Text).Bind("Checked", () => Model.Selected));
            }
        }
    }
}
