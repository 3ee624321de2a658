/*
 * Shows one word list: the nav bar title follows the list's name, with a search input, a Done
 * button and a scrolling collection of ItemView rows fed by Model.Items. The menu icon passes its
 * bottom-right corner to the model, which opens the context menu from there. Each row binds to its
 * own item model and sends the word's tap, its learning-story tap and its remove tap back to that
 * item. TabItem pairs a label and icon with a filter that picks words from a WordList.
 */
namespace UI.Pages
{
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using Zebble;

    /// <summary>
    /// The words of one word list, searchable, coloured by knowledge; the menu holds the list's
    /// actions and remove mode shows a remove icon on each word.
    /// </summary>
    [CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/WordLists/WordsList.zbl")]
    class WordsList : UI.NavBarPage, ITemplate<VM.Pages.WordsList>
    {
        public VM.Pages.WordsList Model = Zebble.Mvvm.ViewModel.The<VM.Pages.WordsList>();
        public Icon MenuIcon = new Icon { Of = "more" };

        /// <summary>Raised when a word's knowledge status is changed from another page.</summary>
        public static readonly AsyncEvent OnChangeStatus = new();

        /// <summary>
        /// A named part of a word list: the words the filter picks from the list.
        /// </summary>
        public class TabItem
        {
            public string Text, Icon;
            public bool IsSelected;
            public System.Func<WordList, System.Collections.Generic.IEnumerable<Word>> Filter;

            /// <summary>
            /// Stores the four values as given, without checks.
            /// </summary>
            public TabItem(string text, string icon, bool isSelected, System.Func<WordList, System.Collections.Generic.IEnumerable<Word>> filter)
            {
                Text = text; Icon = icon; IsSelected = isSelected; Filter = filter;
            }
        }

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            // A null list gives a null title rather than failing.
            NavBar.Bind("Title", () => Model.List, x => x?.Name);
            MenuIcon.Id = "MenuIcon";
            MenuIcon.On(x => x.Tapped, TapMenu);
            await NavBar.Right.Add(MenuIcon);

            // The input shows the model's LastSearch, so the last search is still in the box when
            // the page is built.
            var search = new SolveRioTextInput { Id = "SearchInput", Placeholder = "Search for a word", Rounded = true, Translate = true }
                .Bind("Text", () => Model.LastSearch);

            // Done is hidden unless RemoveMode is true; a tap toggles the mode, which here turns
            // remove mode off.
            var done = new PrimaryButton { Text = "Done", Translate = true }
                .Bind("Ignored", () => Model.RemoveMode, x => !x)
                .On(x => x.Tapped, () => Model.ToggleRemoveMode());

            var list = new VStickyScroll();
            // ItemSize 65 is the row height the collection is told to use for each ItemView.
            await list.Add(new CollectionView<VM.Pages.WordsList.Item, ItemView> { Source = Model.Items, ItemSize = 65 });

            await Body.AddRange(new View[] { search, done, list });
        }

        /// <summary>
        /// The model call is not awaited, so the handler completes at once.
        /// </summary>
        Task TapMenu()
        {
            Model.TapContextMenu(MenuIcon.GetBottomRight());
            return Task.CompletedTask;
        }

        /// <summary>
        /// One word of the list with its meaning; its height must match ItemSize 65 on the page.
        /// </summary>
        [CacheView]
        [Olive.EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/WordLists/WordsList.zbl")]
        public class ItemView : Stack, ITemplate<VM.Pages.WordsList.Item>
        {
            public VM.Pages.WordsList.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.WordsList.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                var titles = new Stack();
                await titles.AddRange(new View[]
                {
                    new Bold().Bind("Text", () => Model.Title).Bind("TextColor", () => Model.TextColor),
                    new Info { TextAlignment = Alignment.Left }.Bind("Text", () => Model.PrimaryMeaning)
                });

                var row = new Row().Bind("BackgroundColor", () => Model.BackgroundColor);
                // The clock icon shows only when ShowLearningStory is true and the remove icon
                // only in remove mode; each has its own tap.
                await row.AddRange(new View[]
                {
                    titles,
                    new Icon { Of = "clock" }.Bind("Ignored", () => Model.ShowLearningStory, x => !x).On(x => x.Tapped, () => Model.TapLearning()),
                    new XIcon().Bind("Ignored", () => Model.RemoveMode, x => !x).On(x => x.Tapped, () => Model.TapRemove())
                });

                // The wrapping spacer carries the word's own tap, apart from the taps of the two
                // icons inside the row.
                var item = new Spacer().On(x => x.Tapped, () => Model.Tap());
                await item.Add(row);

                // A rule under each item divides it from the next word.
                await AddRange(new View[] { item, new HRule() });
            }
        }
    }
}
