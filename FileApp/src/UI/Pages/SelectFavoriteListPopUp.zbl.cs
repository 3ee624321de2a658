/*
 * Builds a popup that lists favorite lists as checkable rows inside a fixed-height scroll, with
 * buttons to create a new list or save. Each view sends user taps to its view model, and row text
 * and checked state are bound to item model properties so that they refresh from it.
 */
namespace UI.Pages
{
    [Zebble.CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/MyWords/SelectFavoriteListPopUp.zbl")]
    class SelectFavoriteListPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.SelectFavoriteListPopUp>
    {
        public VM.Pages.SelectFavoriteListPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.SelectFavoriteListPopUp>();
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.Bind("Title", () => Model.Title);
            var stack = new Stack { ClipChildren = true }.Set(x => ((Zebble.View)x).Style.Margin.Bottom = 15);
            var scroll = new VStickyScroll().Set(x => ((Zebble.View)x).Style.Height = 170);
            // Rows are 36 high, so the 170-high scroll above shows about 4.7 rows at once (170 /
            // 36) and scrolls for more.
            var collection = new Zebble.CollectionView<VM.Pages.SelectFavoriteListPopUp.Item, SelectFavoriteListPopUp.ItemView> { Source = Model.Items, ItemSize = 36 };
            var rule = new HRule().Set(x => ((Zebble.View)x).Style.Margin.Bottom = 15);
            var buttons = new HButtonGroup();
            var newListButton = new SolveRioButton { Text = "+ New List", Translate = true }.On(x => ((Zebble.View)x).Tapped, () => Model.TapNewList());
            var saveButton = new PrimaryButton { Text = "Save", Translate = true }.On(x => ((Zebble.View)x).Tapped, () => Model.TapSave());
            // Views are assembled bottom-up with render: false before the finished tree is
            // attached to Content.
            await ((Zebble.View)scroll).Add(collection, render: false);
            await ((Zebble.View)stack).Add(scroll, render: false);
            await ((Zebble.View)buttons).AddRange(newListButton, saveButton);
            await ((Zebble.View)Content).AddRange(stack, rule, buttons);
        }

        /// <summary>
        /// Closing is passed to the view model rather than left to the base popup.
        /// </summary>
        public override System.Threading.Tasks.Task TapClose() => Model.TapClose();

        [Zebble.CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/MyWords/SelectFavoriteListPopUp.zbl")]
        public class ItemView : Stack, Zebble.ITemplate<VM.Pages.SelectFavoriteListPopUp.Item>
        {
            public VM.Pages.SelectFavoriteListPopUp.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.SelectFavoriteListPopUp.Item>();
            protected override async System.Threading.Tasks.Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                // Tapping calls the item's Tap. The checked look follows Model.Checked through the
                // binding and is not set here.
                var checkBox = new CustomCheckBox().Bind("Text", () => Model.Name).Bind("Checked", () => Model.Checked).On(x => ((Zebble.View)x).Tapped, () => Model.Tap()).Set(x => ((Zebble.View)x).Style.Margin.Bottom = 12);
                await ((Zebble.View)this).Add(checkBox, render: false);
            }
        }
    }
}
