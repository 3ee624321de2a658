/*
 * Lists items a user can mark as favourites, with group tabs, a search box and a scrolling list of
 * item rows. The view is driven by a PickFavorites view model that must be assigned to Model
 * before initialization. InitializeFromMarkup reads Model.Items immediately, and the bindings read
 * Model.HasNoGroups and Model.Query. OnInitializing then adds one TabItem per group. Each row, tab
 * and like toggle passes its taps back to the view model, which owns the selection, liked state
 * and colours.
 */
namespace UI.Modules
{
    using Domain;
    using Zebble;

    internal class PickFavorites : Body
    {
        public VM.Pages.PickFavorites Model;
        public CenteredFlowLayout Tabs = new CenteredFlowLayout();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Tabs.Id = "Tabs";
            // The whole tab strip is hidden while the model reports no groups.
            Tabs.Bind(_ => _.Ignored, () => Model.HasNoGroups).Set(_ => _.Style.Margin.Bottom(7.5f));
            SolveRioTextInput __solveRioTextInput1 = new SolveRioTextInput
            {
                Translate = true, Placeholder = "Search", Squared = true
            }.Bind(_ => _.Text, () => Model.Query).Set(_ => _.Style.Margin.Bottom(3.75f));
            VStickyScroll __vStickyScroll1 = new VStickyScroll();
            // Each entry is rendered by ItemView at a fixed size of 70 inside the sticky scroller.
            var __collectionView1 = new Zebble.CollectionView<VM.Pages.PickFavorites.Item, ItemView>
            {
                Source = Model.Items, ItemSize = 70
            };
            await __vStickyScroll1.Add(__collectionView1);
            await AddRange(new Zebble.View[]{Tabs, __solveRioTextInput1, __vStickyScroll1});
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await LoadTabs();
        }

        /// <summary>
        /// Reads Groups.Value once, so groups added to the model later do not get tabs from this
        /// call.
        /// </summary>
        Task LoadTabs()
        {
            return Tabs.AddRange(Model.Groups.Value.Select(g => new TabItem(Model, g).Translate()));
        }

        [Zebble.CacheView]
        public class ItemView : Zebble.Stack, Zebble.ITemplate<VM.Pages.PickFavorites.Item>
        {
            /// <summary>
            /// The row's bindings read from this field: background colour, image, name, translation
            /// flag and like icon.
            /// </summary>
            public VM.Pages.PickFavorites.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.PickFavorites.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                // Tapping anywhere on the row hands off to Model.Tap, and the row's colour follows
                // Model.BackgroundColor.
                Row __row1 = new Row { AutoFlash = false }.Set(_ => _.Style.Margin.Bottom(3.75f)).Set(_ => _.Style.Padding(5f)).Bind(_ => _.BackgroundColor, () => Model.BackgroundColor).On(_ => _.Tapped, () =>
                    {
                        Model.Tap();
                    });
                LazyImage __lazyImage1 = new LazyImage().Bind(_ => _.Path, () => Model.Image).Set(_ => _.Xl = true);
                ListTitle __listTitle1 = new ListTitle().Bind(_ => _.Text, () => Model.Name).Bind("Translate", () => Model.CanTranslate).Set(_ => _.Style.Margin(null, 10f, 17f));
                Floating __floating1 = new Floating().On(_ => _.Tapped, () =>
                {
                    Model.TapLiked();
                }).Set(_ => _.CenterRight = true);
                // The icon stays in the layout but is shown only while the item is liked. The
                // surrounding Floating area stays tappable either way, so the like can be toggled
                // back.
                Icon __icon1 = new Icon().Bind(_ => _.Of, () => Model.Icon).Bind(_ => _.Visible, () => Model.IsLiked).Set(_ => _.Sm = true);
                await __floating1.Add(__icon1);
                await __row1.AddRange(new Zebble.View[]{__lazyImage1, __listTitle1, __floating1});
                await Add(__row1);
            }
        }

        class TabItem : Zebble.Button
        {
            readonly VM.Pages.PickFavorites Model;
            readonly VM.Pages.PickFavorites.GroupPair Group;

            /// <summary>
            /// Selection is matched by the tab's Text, which is the group name. Two groups with the
            /// same name would therefore both highlight. Each access builds a new derived bindable.
            /// </summary>
            Olive.Bindable<bool> IsSelected => Model.SelectedGroup.Get(Text, x => x == Text);

            Olive.Bindable<Zebble.Color> BackgroundColorX =>
                IsSelected.Get<Zebble.Color>(Text, x => x ? SolveRioColors.Turquoise : SolveRioColors.Transparent);

            public TabItem(VM.Pages.PickFavorites model, VM.Pages.PickFavorites.GroupPair group)
            {
                Model = model;
                Group = group;

                // Text must be set first, because BackgroundColorX, evaluated as an argument
                // further down the chain, passes Text to IsSelected's Get call. The tab is
                // turquoise while selected and transparent otherwise.
                this.Text(Group.Name)
                    .Padding(null, 10, null, 6, null, 3)
                    .BorderRadius(3)
                    .Size(Zebble.Length.AutoStrategy.Content)
                    .Margin(null, 6, 2)
                    .BackgroundColor(BackgroundColorX)
                    .TextColor(SolveRioColors.Text)
                    .On(x => x.Tapped, () =>
                    {
                        Model.TapGroup(Group);
                    });
            }
        }
    }
}
