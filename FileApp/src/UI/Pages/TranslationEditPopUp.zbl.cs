/*
 * Builds a translation pop-up: a 200-high sticky scroll holding a centered flow of translation
 * views, a text input bound to the model's Text, and a Submit button that calls the model's
 * TapSubmit. When the pop-up is shown, and whenever the model's Leave value changes, ResetViews
 * runs. If Leave is set it clears the flow; otherwise it adds one ItemView per model item and
 * styles it. Dispose removes the same Leave handler. Each ItemView shows a label bound to its
 * item's translation and text color, and a tap on the label calls the item's Tap.
 */
namespace UI.Pages
{
    using System;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Zebble;
    using Zebble.Mvvm;
    using UI.Controls;
    using Olive;
    using VM.Pages;
    using Zebble.Services.Css;
    using UI;
    using Zebble.Plugin;

    [CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [SourceCode("Views/Definition/TranslationEditPopUp.zbl")]
    partial class TranslationEditPopUp : BaseFittedPopUp, ITemplate<VM.Pages.TranslationEditPopUp>, ITemplate
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.Title = "Best Translations";
            // The fixed height of 200 makes a long list scroll inside this area.
            var __vStickyScroll1 = new VStickyScroll().Set(x => x.Style.Height = 200);
            Translations.Id = "Translations";
            var __solveRioTextInput1 = (new SolveRioTextInput
            {
                Placeholder = "None of the above? add your own ...",
                Translate = true,
                Rounded = true
            }.Bind("Text", () => Model.Text)).Set(x => x.Style.Margin.Top(7.5f)).Set(x => x.Style.Margin.Bottom(7.5f));
            var __primaryButton1 = new PrimaryButton
            {
                Translate = true,
                Text = "Submit"
            }.On(v => v.Tapped, () => Model.TapSubmit());

            await __vStickyScroll1.Add(Translations);
            await Content.AddRange(__vStickyScroll1, __solveRioTextInput1, __primaryButton1);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // This handler is removed again in Dispose, so the model's event does not keep calling
            // a disposed view.
            this.Model.Leave.Changed += ResetViews;
            await this.WhenShown(ResetViews);

        }

        public override void Dispose()
        {
            this.Model.Leave.Changed -= ResetViews;
            base.Dispose();
        }

        void ResetViews()
        {
            if (Model.Leave) ClearViews(); else CreateViews();
        }

        void CreateViews()
        {
            // The batch is started without being awaited, so OnInitializing and the Leave handler
            // return before the views are added.
            UIWorkBatch.Run(async () =>
            {
                foreach (var i in Model.Items.Value)
                {
                    var view = new ItemView() { Model = i };
                    await Translations.Add(view);
                    // Styling runs after Add and takes its background from the item's model.
                    SetStyles(view);
                }
            }).RunInParallel();
        }

        static void SetStyles(ItemView view)
        {
            // Size comes after Height, so the height ends up at 36 while the width stays at min
            // content.
            view.Height(Length.AutoStrategy.MinContent).Width(Length.AutoStrategy.MinContent)
                .Background(view.Model.BackgroundColor)
                     .BorderRadius(10).Padding(5)
                     .Size(Length.AutoStrategy.MinContent, 36)
                     .Margin(null, null, null, null, 5, 5);
        }
            

        /// <summary>
        /// Children are removed without awaiting, like CreateViews.
        /// </summary>
        void ClearViews() => Translations.ClearChildren().RunInParallel();

        /// <summary>
        /// Closing the pop-up is handed to the model.
        /// </summary>
        public override Task TapClose() => Model.TapClose();

        [CacheView]
        [Olive.EscapeGCop("Auto-generated")]
        [SourceCode("Views/Definition/TranslationEditPopUp.zbl")]
        public class ItemView : Stack, ITemplate<VM.Pages.TranslationEditPopUp.Item>, ITemplate
        {
            public VM.Pages.TranslationEditPopUp.Item Model = ViewModel.The<VM.Pages.TranslationEditPopUp.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                // Text and color follow the item's model through bindings.
                var translation = (new Regular().Bind("Text", () => Model.Translation).Bind(
                    "TextColor",
                    () => Model.TextColor).On(v => v.Tapped, () => Model.Tap())).Set(x => x.Style.Width = 
                    Length.AutoStrategy.MinContent);

                await Add(translation);
            }
        }
    }
}
