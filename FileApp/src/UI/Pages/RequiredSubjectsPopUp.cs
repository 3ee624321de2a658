/*
 * Pop-up that lists subject items as checkboxes inside a scroll area of fixed height, with an
 * Apply button below. Each row is an ItemView that shows its item's text and selection and passes
 * taps to that item. Apply is enabled only while the model reports HasSelected. Closing is handled
 * by the model as well.
 */
using VM.Pages;

namespace UI.Pages
{
    [CacheView]
    [Css.SourceCode("Views/Practice/Challenge/RequiredSubjectsPopUp.zbl")]
    class RequiredSubjectsPopUp : BaseFittedPopUp, ITemplate<VM.Pages.RequiredSubjectsPopUp>
    {
        public VM.Pages.RequiredSubjectsPopUp Model = ViewModel.The<VM.Pages.RequiredSubjectsPopUp>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Title = "Required subjects";

            // ClipChildren keeps the scrolled rows from drawing outside the stack's bounds.
            var stack = new Stack { ClipChildren = true };
            var scroll = new VStickyScroll().Set(x => x.Style.Height = 280);

            // Each row is 40 units tall, so the 280-unit scroll shows 280 / 40 = 7 rows before
            // scrolling is needed.
            await scroll.Add(new CollectionView<VM.Pages.RequiredSubjectsPopUp.Item, ItemView>
            {
                Source = Model.Items,
                ItemSize = 40,
            });

            await stack.Add(scroll);

            await Content.AddRange(new View[]
            {
                stack,
                new PrimaryButton
                {
                    Text = "Apply",
                    Translate = true
                }
                .Bind(x => x.Enabled, () => Model.HasSelected)
                .On(v => v.Tapped, Model.TapApply)
                .Set(x => x.Style.Margin.Top = 15)
            });
        }

        /// <summary>
        /// Closing goes to the model, which decides what happens to the current choices.
        /// </summary>
        public override Task TapClose() => Model.TapClose();

        [CacheView]
        [Css.SourceCode("Views/Practice/Challenge/RequiredSubjectsPopUp.zbl")]
        public class ItemView : CustomCheckBox, ITemplate<VM.Pages.RequiredSubjectsPopUp.Item>
        {
            public VM.Pages.RequiredSubjectsPopUp.Item Model = ViewModel.The<VM.Pages.RequiredSubjectsPopUp.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                // The checked state is read from Model.Selected and taps go to Model.Tap. This
                // keeps the selection in the item model, and the checkbox only reflects it.
                this.Bind(x => x.Text, () => Model.Text);
                this.Bind(x => x.Checked, () => Model.Selected);
                this.On(v => v.Tapped, () => Model.Tap());
            }
        }
    }
}
