/*
 * Shows the words in the current discovery scope's range as a recycled list inside a scroll view.
 * Each row lets the user peek at a word or mark it with the Knew or Learn button. Loading a list
 * clears the scope's active word, and any range change reloads the whole list. When a row is
 * tapped or decided, its word is stored in the parent's SelectedWord. GetOrUpdateCurrentView then
 * makes that word active again and redraws the row that shows it. Rows recolor their buttons
 * whenever their bound item changes, and they detach that handler in Dispose.
 */
using Zebble;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;
using Zebble.Services;
using Olive;
using Olive.CodeEscape;
namespace UI.Pages
{
    [EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode(@"Views/Learn/Discover/DiscoverViews/DiscoverListView.zbl")]
    internal class DiscoverListView : Stack, IDiscoverView
    {
        public static string ViewId = "ListView";
        public ScrollView Completed = new();
        public RecyclerListView<Domain.Word, WordRow> WordsListView = new();
        /// <summary>
        /// Set by a row's CacheSelectedWord when its word is tapped or decided. It stays null until
        /// then, and while null GetOrUpdateCurrentView restores nothing.
        /// </summary>
        public Domain.Word SelectedWord;
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.Height(Length.AutoStrategy.Content);
            (Completed as View).Id = "Completed";
            Completed.Set<ScrollView>(x => x.Style.Padding(top: 25, bottom: 10));
            Completed.Set<ScrollView>(x => (x as View).Style.Margin.Top = 10);
            Completed.Set<ScrollView>(x => (x as View).Style.ZIndex = 10);
            (WordsListView as View).Id = "WordsListView";
            // The list is put inside the scroll view, and then the scroll view is added to this
            // stack, so the list scrolls within Completed.
            await Completed.Add<RecyclerListView<Domain.Word, WordRow>>(WordsListView);
            await this.Add<ScrollView>(Completed);
        }

        /// <summary>
        /// Read from Discover on every access rather than stored, so it always reflects whatever
        /// scope Discover holds now.
        /// </summary>
        Domain.DiscoveryScope Scope => Discover.Scope;
        /// <summary>
        /// Builds a new array on every access, so each reload gets the current range.
        /// </summary>
        Domain.Word[] RangeWords => Scope.RangeWords().ToArray();

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // Loading here gives the list its source before the first render.
            await LoadWords();
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            Completed.Height(Length.AutoStrategy.Content);
        }

        async Task LoadWords()
        {
            // Clearing the active word first means no word from an earlier range stays active
            // after the reload.
            Scope.SetActive(null);

            // Replaces the whole source and starts from the first item instead of keeping the old
            // scroll position.
            await WordsListView.UpdateSource(RangeWords, loadFromStart: true);
        }

        public async Task<View> GetOrUpdateCurrentView()
        {
            if (SelectedWord != null)
            {
                // This view may be retrieved from cache.
                Scope.SetActive(SelectedWord);

                // Rows are recycled, so this searches for the row currently bound to the selected
                // word. If that row is not materialized, nothing is refreshed.
                this.AllDescendents().OfType<WordRow>().Where(x => x.Item.Value == SelectedWord).FirstOrDefault()?.RefreshItem();
            }

            // Returns the inner list rather than this stack.
            return WordsListView;
        }

        /// <summary>
        /// The fromSlide flag is ignored, so every range change does a full reload.
        /// </summary>
        public async Task KnowledgeMapRangeChanged(bool fromSlide = false)
        {
            await LoadWords();
        }

        [EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode(@"Views/Learn/Discover/DiscoverViews/DiscoverListView.zbl")]
        public class WordRow : RecyclerListViewItem<Domain.Word>
        {
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                this.Height(Length.AutoStrategy.Default);
                var __row1 = new Row { CssClass = "row-content" };
                (ImageCanvas as View).Id = "ImageCanvas";
                (ImageCanvas as View).CssClass = "image-canvas";
                (ImageCanvas as View).On(x => x.Tapped, WordTapped);
                (BG as View).Id = "BG";
                BG.NoRank = true;
                (WordContainer as View).Id = "WordContainer";
                (WordContainer as View).CssClass = "word-container";
                (WordContainer as View).On(x => x.Tapped, WordTapped);
                // These bindings recompute the title and definition each time Item changes.
                var __textView1 = new TextView { CssClass = "primary" }.Bind("Text", () => Item, x => GetTitle(x));
                var __textView2 = new TextView { CssClass = "secondary" }.Bind("Text", () => Item, x => GetDefinition(x));
                (ButtonContainer as View).Id = "ButtonContainer";
                (ButtonContainer as View).CssClass = "button-container";
                (KnewButton as View).Id = "KnewButton";
                (KnewButton as View).CssClass = "knew-button";
                KnewButton.Translate = true;
                (KnewButton as View).On(x => x.Tapped, KnewTapped);
                (LearnButton as View).Id = "LearnButton";
                (LearnButton as View).CssClass = "learn-button";
                LearnButton.Translate = true;
                (LearnButton as View).On(x => x.Tapped, LearnTapped);
                // Builds the row as background-in-canvas, then the text stack, then the buttons,
                // laid out side by side in a single Row.
                await ImageCanvas.Add<WordBackground>(BG);
                await WordContainer.AddRange(__textView1, __textView2);
                await ButtonContainer.AddRange(KnewButton, LearnButton);
                await __row1.AddRange(ImageCanvas, WordContainer, ButtonContainer);
                await this.Add<Row>(__row1);
            }

            Domain.UserKnowledge Knowledge => Domain.UserSession.Knowledge;

            /// <summary>
            /// True when the word is in either the known set or the lacking set.
            /// </summary>
            bool AlreadyUncovered => Knowledge.Includes(Item.Value) || Knowledge.Lacks(Item.Value);

            string InitialKnewText => "Knew";
            string InitialLearnText => "Learn";

            public override async Task OnInitializing()
            {
                await base.OnInitializing();
                (Content as Zebble.Canvas).ClipChildren = false;
                KnewButton.Text(InitialKnewText);
                LearnButton.Text(InitialLearnText);
                // The text and button stacks take the image canvas height, which keeps all three
                // columns equal.
                WordContainer.Height.BindTo(ImageCanvas.Height, x => x);
                ButtonContainer.Height.BindTo(ImageCanvas.Height, x => x);
                // Subscribes first and then calls the handler once, so the first item gets its
                // colors and background right away.
                Item.Changed += Item_Changed;
                Item_Changed();
            }

            public override async Task OnPreRender()
            {
                await base.OnPreRender();
                // The button column width is its first child's width plus the horizontal padding.
                // For example, 80 + 10 + 10 gives 100. This binding is rebuilt on every
                // pre-render.
                ButtonContainer.Width.BindTo(new[] { ButtonContainer.AllChildren.First().Width, ButtonContainer.Padding.Right, ButtonContainer.Padding.Left }, x => x.Sum());
        
                AllChildren.Do(x => x.Height.Update());
            }

            public override void Dispose()
            {
                Item.Changed -= Item_Changed;
                base.Dispose();
            }

            /// <summary>
            /// This is async void, so any failure while recoloring or loading the background is
            /// swallowed here instead of escaping the change event.
            /// </summary>
            async void Item_Changed()
            {
                try
                {
                    ResetButtonsColor();
                    await BG.Load(Item.Value);
                }
                catch { }
            }

            string GetTitle(Domain.Word word) => word.ToString();

            string GetDefinition(Domain.Word word) => word.PrimaryMeaning;

            public async Task WordTapped()
            {
                var word = Item.Value;
                if (word == null) return;

                // The selection is stored before the peek, so the parent can restore it later.
                CacheSelectedWord();
                await Definition.Peek(word);
                RefreshItem();
            }

            void CacheSelectedWord()
            {
                this.FindParent<DiscoverListView>().SelectedWord = Item.Value;
            }

            void ResetButtonsColor()
            {
                // An uncertain word shows both buttons in their normal colors with plain text.
                if (Knowledge.IsUncertain(Item.Value))
                {
                    KnewButton.Background(Domain.SolveRioColors.Turquoise).Text(InitialKnewText);
                    LearnButton.Background(Domain.SolveRioColors.Violet).Text(InitialLearnText);
                    return;
                }

                // Otherwise each button is judged on its own. A word the user lacks shows a tinted
                // plain Knew button and a violet "Learn ✓". A word the user includes shows a
                // turquoise "Knew ✓" and a tinted plain Learn button.
                if (Knowledge.Lacks(Item.Value))
                {
                    KnewButton.Background(Domain.SolveRioColors.TintedFrame).Text(InitialKnewText);
                }
                else
                {
                    KnewButton.Background(Domain.SolveRioColors.Turquoise).Text(InitialKnewText + " ✓");
                }

                if (Knowledge.Includes(Item.Value))
                {
                    LearnButton.Background(Domain.SolveRioColors.TintedFrame).Text(InitialLearnText);
                }
                else
                {
                    LearnButton.Background(Domain.SolveRioColors.Violet).Text(InitialLearnText + " ✓");
                }
            }

            public void RefreshItem()
            {
                // Source has been updated, and this control instance is now being reused to 
                // represent another item. However, the appearance doesn't get updated unless refreshed.
                UIWorkBatch.RunSync(() =>
                {
                    ResetButtonsColor();

                    // Assigning the same value fires the change notification, which reruns
                    // Item_Changed and the text bindings.
                    Item.Value = Item.Value; // Trigger update notif
                });
            }

            async Task KnewTapped()
            {
                // Progress is recorded only when AddToKnew returns true.
                if (Knowledge.AddToKnew(Item.Value))
                    Domain.Recently.Progress.Add(Item.Value);

                await AnnounceDecision();
            }

            async Task LearnTapped()
            {
                if (Knowledge.AddToLearn(Item.Value))
                    Domain.Recently.Progress.Add(Item.Value);

                // The word is marked discovered whether or not it was newly added. The cached
                // Challenge page is then thrown away, so it gets rebuilt the next time it is
                // opened.
                Domain.Recently.Discovered.Add(Item.Value);
                Zebble.Nav.DisposeCache(typeof(Challenge));
                await AnnounceDecision();
            }

            async Task AnnounceDecision()
            {
                CacheSelectedWord();
                // Listeners are notified before the item refresh. After that, if Discover is the
                // current host page, it re-syncs the selected word.
                await WordsList.OnChangeStatus.Raise();
                Item.Refresh();

                if (Nav.CurrentHostPage is Discover discover) await discover.GetOrUpdateCurrentView();
            }

            public Zebble.Canvas ImageCanvas = new Zebble.Canvas();
            public WordBackground BG = new WordBackground();
            public Zebble.Stack WordContainer = new Zebble.Stack();
            public Zebble.Stack ButtonContainer = new Zebble.Stack();
            public SolveRioTextView KnewButton = new SolveRioTextView();
            public SolveRioTextView LearnButton = new SolveRioTextView();
        }
    }
}
