// Stand-in for Zebble's composite controls: lists, grids, flow layout, spannable text, switches, pickers, inputs, web view and video player.
namespace Zebble
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Reflection;

    public interface IListViewItem { }

    public interface IListViewItem<TSource> : IListViewItem
    {
        TSource Item { get; set; }
    }

    public partial class ListViewItem : Stack, IListViewItem
    {
        /// <summary>The stack that holds the row's views: rows add their views to the row itself.</summary>
        public Stack Content => this;
    }

    public partial class ListViewItem<TSource> : ListViewItem
    {
        TSource item;

        /// <summary>The data item the row shows.</summary>
        public TSource Item { get => item; set { item = value; ItemAssigned(value); } }

        /// <summary>Lets a row type keep another form of its item in step.</summary>
        protected virtual void ItemAssigned(TSource value) { }
    }

    /// <summary>A recycled row holds its item as a bindable, so that its bindings follow when the row is given another item.
    /// (This part sits beside ListViewItem, whose Item it follows.)</summary>
    public partial class RecyclerListViewItem<TSource>
    {
        public new Olive.Bindable<TSource> Item { get; } = new();

        protected override void ItemAssigned(TSource value) => Item.Set(value);
    }

    public partial class ListView : Stack
    {
        public virtual Task UpdateSource(System.Collections.IEnumerable source) => Task.CompletedTask;
    }

    /// <summary>A list that creates one template view per item of its data source.</summary>
    public partial class ListView<TSource, TRowTemplate> : ListView where TRowTemplate : View, new()
    {
        List<TSource> dataSource = new();

        /// <summary>The items shown; setting it shows their rows again.</summary>
        public IEnumerable<TSource> DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value?.ToList() ?? new();
                if (IsInitialized) Thread.UI.Run(ShowRows);
            }
        }

        public IEnumerable<TRowTemplate> ItemViews => AllChildren.OfType<TRowTemplate>();

        public override Task UpdateSource(System.Collections.IEnumerable source) => UpdateSource(source.Cast<TSource>());

        public Task UpdateSource(IEnumerable<TSource> source)
        {
            dataSource = source?.ToList() ?? new();
            return ShowRows();
        }

        async Task ShowRows()
        {
            if (IsDisposing) return;
            await ClearChildren();
            foreach (var item in dataSource.ToArray()) await Add(CreateItem(item));
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            if (dataSource.Any() && !AllChildren.OfType<TRowTemplate>().Any()) await ShowRows();
        }

        protected virtual TRowTemplate CreateItem(TSource item)
        {
            var view = new TRowTemplate();
            if (view is ListViewItem<TSource> li) li.Item = item;
            else if (view is IListViewItem<TSource> i) i.Item = item;
            else SetItem(view, item);
            return view;
        }

        /// <summary>Gives the item to a template view through its Item or Model member (a value or a bindable).</summary>
        internal static void SetItem(View view, object item)
        {
            foreach (var name in new[] { "Item", "Model" })
            {
                var type = view.GetType();
                var property = type.GetProperty(name);
                var field = property is null ? type.GetField(name) : null;
                var memberType = property?.PropertyType ?? field?.FieldType;
                if (memberType is null) continue;
                if (memberType.IsInstanceOfType(item) || item is null)
                {
                    if (property?.CanWrite == true) property.SetValue(view, item);
                    else field?.SetValue(view, item);
                    return;
                }

                var current = property != null ? property.GetValue(view) : field.GetValue(view);
                if (current is Olive.IBindable && memberType.GetMethod("Set", new[] { item.GetType() }) is MethodInfo set) { set.Invoke(current, new[] { item }); return; }
            }
        }

        protected override async Task OnChildAdded(View view) => await base.OnChildAdded(view);
    }

    /// <summary>A spinning picker: one cell per item, one of them selected.</summary>
    public partial class Rotator<TSource, TCell> : Stack where TCell : View, IListViewItem<TSource>, new()
    {
        readonly List<TSource> source = new();

        public TSource SelectedItem { get; private set; }
        public readonly Olive.AsyncEvent SelectionChanged = new();

        /// <summary>The scroller that holds the cells.</summary>
        public readonly ScrollView Scroller = new() { Id = "Scroller" };

        public async Task SetSource(IEnumerable<TSource> items)
        {
            source.Clear();
            source.AddRange(items);
            if (Scroller.Parent is null) await Add(Scroller);
            await Scroller.ClearChildren();
            foreach (var item in source)
            {
                var cell = new TCell { Item = item };
                cell.Tapped.Handle(() => Select(item));
                await Scroller.Add(cell);
            }

            SelectedItem = source.FirstOrDefault();
        }

        public void PreSelect(Func<TSource, bool> criteria) => SelectedItem = source.FirstOrDefault(criteria) ?? SelectedItem;

        public Task Select(TSource item)
        {
            SelectedItem = item;
            return SelectionChanged.Raise();
        }
    }

    /// <summary>A cell of a Grid: the template view that shows one item.</summary>
    public partial class GridCell<TSource> : Stack
    {
        public TSource Item { get; set; }
    }

    public partial class Grid : Stack
    {
        public int Columns { get; set; } = 1;
        public bool ExactColumns { get; set; }
    }

    public partial class Grid<TSource, TCellTemplate> : Grid where TCellTemplate : View, new()
    {
        List<TSource> dataSource = new();

        public IEnumerable<TSource> DataSource
        {
            get => dataSource;
            set => dataSource = value?.ToList() ?? new();
        }

        public async Task UpdateSource(IEnumerable<TSource> source)
        {
            DataSource = source;
            await ClearChildren();
            foreach (var item in dataSource)
            {
                var view = new TCellTemplate();
                ListView<TSource, TCellTemplate>.SetItem(view, item);
                await Add(view);
            }
        }

        /// <summary>A data source given before the grid is shown gets its cells as the grid initializes.</summary>
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            if (dataSource.Any() && !AllChildren.OfType<TCellTemplate>().Any()) await UpdateSource(dataSource);
        }
    }

    public partial class FlowLayout : Stack
    {
        public FlowLayout() : base(RepeatDirection.Horizontal) { }
        public virtual Task LayoutChildren() => Task.CompletedTask;
    }

    public partial class SpannableTextView : TextView
    {
        public string SpannableText { get => Text; set => Text = value; }
    }

    public partial class Switch : View
    {
        public bool Checked { get; set; }
    }

    public partial class CheckBox : View
    {
        public bool Checked { get; set; }
    }

    public partial class Slider : View
    {
        public double MinValue { get; set; }
        public double MaxValue { get; set; } = 100;
        public double Value { get; set; }
    }

    public partial class SearchInput : Stack
    {
        public readonly TextInput TextInput = new() { Id = "TextInput" };
        public readonly ImageView Icon = new() { Id = "Icon" };
        public string Text { get => TextInput.Text; set => TextInput.Text = value; }
        public string Placeholder { get => TextInput.Placeholder; set => TextInput.Placeholder = value; }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Add(Icon);
            await Add(TextInput);
        }
    }

    public partial class FormField : Stack { }

    public partial class FormField<TControl> : FormField where TControl : View, new()
    {
        public readonly TextView Label = new() { Id = "Label" };
        public readonly TControl Control = new() { Id = "Control" };
        public string LabelText { get => Label.Text; set => Label.Text = value; }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Add(Label);
            await Add(Control);
        }
    }

    public partial class NavigatingEventArgs : EventArgs
    {
        public string Url { get; set; }
        public bool Cancel { get; set; }
    }

    public partial class WebView : View
    {
        public new partial class NavigatingEventArgs : Zebble.NavigatingEventArgs { }

        public readonly Olive.AsyncEvent<NavigatingEventArgs> BrowserNavigating = new();
        public readonly Olive.AsyncEvent BrowserNavigated = new();
        public readonly Olive.AsyncEvent<string> LoadingError = new();
        /// <summary>Raised when a page (an url or html) is loaded.</summary>
        public readonly Olive.AsyncEvent LoadFinished = new();

        public WebView() { }
        public WebView(string url) => Url = url;
        public string Url { get; set; }
        public string Html { get; set; }

        /// <summary>The web view's settings (media playback).</summary>
        public Configuration WebViewConfiguration { get; } = new();

        public partial class Configuration
        {
            public bool AllowsInlineMediaPlayback { get; set; }
            public bool MediaTypesRequiringUserActionForPlayback { get; set; } = true;
        }
        public Task SetHtml(string html) { Html = html; return LoadFinished.Raise(); }
        public Task SetUrl(string url) { Url = url; return LoadFinished.Raise(); }
        public string GetExecutableHtml() => Html;
        public Task<string> EvaluateJavaScriptFunction(string function, params string[] args) => Task.FromResult("");
    }

    public partial class VideoPlayer : View
    {
        public string Path { get; set; }
        public bool IsMuted { get; set; }
        public bool Loop { get; set; }
        public bool AutoPlay { get; set; }
        public bool IsReady { get; private set; }
        public bool IsPlaying { get; private set; }
        public bool ShowControls { get; set; }
        public Size VideoSize { get; set; }
        public TimeSpan? CurrentTime { get; private set; }

        public readonly Olive.AsyncEvent FinishedPlaying = new();
        public readonly Olive.AsyncEvent LoadCompleted = new();
        public readonly Olive.AsyncEvent Started = new();
        public readonly Olive.AsyncEvent<TimeSpan?> TimeChanged = new();

        /// <summary>Plays the video: there is no picture or sound here, so a video that does not loop ends at once (FinishedPlaying).</summary>
        public async Task Play()
        {
            IsPlaying = IsReady = true;
            await Started.Raise();
            if (Loop) return;
            IsPlaying = false;
            await FinishedPlaying.Raise();
        }

        public Task Start() => Play();
        public Task Resume() => Play();
        public Task Pause() { IsPlaying = false; return Task.CompletedTask; }
        public Task Stop() { IsPlaying = false; CurrentTime = TimeSpan.Zero; return Task.CompletedTask; }
        public Task SeekBeginning() { CurrentTime = TimeSpan.Zero; return Task.CompletedTask; }
    }
}

namespace Zebble
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Olive;

    /// <summary>A list that shows one template view per item of a bindable source, rebuilt when the source changes.</summary>
    public partial class CollectionView<TSource, TTemplate> : Stack where TTemplate : View, new()
    {
        IEnumerable<TSource> source;

        public float? ItemSize { get; set; }

        /// <summary>The items; a bindable source (a BindableCollection, a collection view model) shows its changes.</summary>
        public IEnumerable<TSource> Source
        {
            get => source;
            set
            {
                if (source is IBindable old) old.Changed -= OnSourceChanged;
                source = value;
                if (source is IBindable bindable) bindable.Changed += OnSourceChanged;
                if (IsInitialized) OnSourceChanged();
            }
        }

        void OnSourceChanged() => Thread.UI.Run(Rebuild);

        async Task Rebuild()
        {
            if (IsDisposing) return;
            await ClearChildren();
            foreach (var item in source?.ToArray() ?? new TSource[0])
            {
                var view = new TTemplate();
                ListView<TSource, TTemplate>.SetItem(view, item);
                if (ItemSize.HasValue) view.Height.Set(ItemSize.Value);
                await Add(view);
            }
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Rebuild();
        }
    }

    /// <summary>A list of options the user picks from (one, or several with MultiSelect).</summary>
    public partial class OptionsList : Stack
    {
        public bool MultiSelect { get; set; }

        /// <summary>The stack that holds the options (laid out in this list's direction).</summary>
        public readonly Stack List = new() { Id = "List" };

        /// <summary>Raised when the user selects or unselects an option.</summary>
        public readonly AsyncEvent<Option> SelectedItemChanged = new();

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            List.Direction = Direction;
            await Add(List);
        }

        /// <summary>Selects the tapped option (unselecting the others unless MultiSelect), or unselects it.</summary>
        internal virtual async Task Toggle(Option option)
        {
            if (!MultiSelect) foreach (var other in List.AllChildren.OfType<Option>().Where(x => x != option)) other.Selected = false;
            option.Selected = !option.Selected || !MultiSelect;
            await SelectedItemChanged.Raise(option);
        }

        public partial class Option : SelectableItemView
        {
            public Option() => Tapped.Handle(() => FindParent<OptionsList>()?.Toggle(this) ?? Task.CompletedTask);

            public object Item { get; set; }
            public readonly TextView Label = new() { Id = "Label" };
            public string Text { get => Label.Text; set => Label.Text = value; }

            bool selected;
            public bool Selected { get => selected; set { selected = value; SetPseudoCssState("selected", value); } }
            public bool IsSelected => Selected;
            public void SelectOption() => Selected = true;

            public override async Task OnInitializing()
            {
                await base.OnInitializing();
                if (Label.Parent is null) await Add(Label);
            }
        }
    }

    /// <summary>A view the user can select, such as an option of an OptionsList.</summary>
    public partial class SelectableItemView : Stack { }

    /// <summary>Options made from data items.</summary>
    public partial class OptionsDataSource
    {
        public partial class DataItem : OptionsList.Option
        {
            public DataItem(object item) { Item = item; Text = item?.ToString(); }
        }
    }

    public partial class OptionsList<TSource> : OptionsList
    {
        IEnumerable<TSource> source = new List<TSource>();

        /// <summary>The items offered; setting it (also after the list is shown) makes one option per item.</summary>
        public IEnumerable<TSource> Source
        {
            get => source;
            set { source = value ?? new List<TSource>(); if (IsInitialized) Thread.UI.Run(ShowOptions); }
        }

        public List<TSource> SelectedItems { get; } = new();
        public readonly AsyncEvent<Option> SelectionChanged = new();

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await ShowOptions();
        }

        async Task ShowOptions()
        {
            await List.ClearChildren();
            SelectedItems.Clear();
            foreach (var item in source.ToArray())
                await List.Add(new Option { Item = item, Text = item?.ToString() });
        }

        internal override async Task Toggle(Option option)
        {
            await base.Toggle(option);
            SelectedItems.Clear();
            SelectedItems.AddRange(List.AllChildren.OfType<Option>().Where(x => x.Selected).Select(x => (TSource)x.Item));
            await SelectionChanged.Raise(option);
        }
    }

    public partial class Tabs : Stack
    {
        public Tabs() : base(RepeatDirection.Horizontal) { }

        public IEnumerable<Tab> GetTabs() => AllChildren.OfType<Tab>();

        public partial class Tab : Stack
        {
            public readonly TextView Label = new() { Id = "Label" };
            public readonly ImageView Icon = new() { Id = "Icon" };

            public Tab() { }
            public Tab(string text) => Label.Text = text;

            /// <summary>The page this tab opens, the navigation parameters it gives and whether it goes forward (else: go).</summary>
            public virtual Type TargetPageType { get; set; }
            public object NavParams { get; set; }
            public bool UseNavForward { get; set; }

            bool selected;
            /// <summary>Whether this tab is the current one (shown by the "active" pseudo state).</summary>
            public bool Selected { get => selected; set { selected = value; SetPseudoCssState("active", value); } }

            public override async Task OnInitializing()
            {
                await base.OnInitializing();
                await Add(Icon);
                await Add(Label);
            }
        }
    }

    /// <summary>The bar at the top of a page: a title between left and right button areas.</summary>
    public partial class NavigationBar : Stack
    {
        public readonly Stack Left = new(RepeatDirection.Horizontal) { Id = "Left" };
        public readonly Stack Right = new(RepeatDirection.Horizontal) { Id = "Right" };
        readonly TitleText title = new() { Id = "Title" };

        /// <summary>The title view; assigning a text (NavBar.Title = "...") sets its text.</summary>
        public TitleText Title { get => title; set => title.Text = value?.Text; }

        public partial class TitleText : TextView
        {
            public static implicit operator TitleText(string text) => new() { Text = text };
        }

        public NavigationBar() : base(RepeatDirection.Horizontal) { }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Add(Left);
            await Add(Title);
            await Add(Right);
        }

        public Task<TView> AddButton<TView>(ButtonLocation location, TView button) where TView : View
            => (location == ButtonLocation.Left ? Left : Right).Add(button);
    }

    /// <summary>A page with a navigation bar above a scrollable body, and a back button (or a menu icon on a root page).</summary>
    public partial class NavBarPage : Page
    {
        public readonly NavigationBar NavBar = new() { Id = "NavBar" };
        public readonly Canvas NavBarBackground = new() { Id = "NavBarBackground" };
        public readonly Canvas BodyScrollerWrapper = new() { Id = "BodyScrollerWrapper" };
        public readonly ScrollView BodyScroller = new() { Id = "BodyScroller" };
        public readonly Stack Body = new() { Id = "Body" };

        /// <summary>The view that holds the page's content.</summary>
        protected virtual View Wrapper => this;

        public override async Task OnInitializing()
        {
            await AddViews();
            // A page that lays out its own views leaves the wrapper out: it then stands for the scroller's area.
            if (BodyScrollerWrapper.Parent is null) BodyScrollerWrapper.Height.BindTo(BodyScroller.Height);
            await AddBackOrMenu();
            await base.OnInitializing();
        }

        protected virtual async Task AddViews()
        {
            await Add(NavBarBackground);
            await Add(NavBar);
            await Add(BodyScrollerWrapper);
            await BodyScrollerWrapper.Add(BodyScroller);
            await BodyScroller.Add(Body);
        }

        /// <summary>Adds a back button when there is a page to go back to, else the menu icon (if the page has one).</summary>
        protected virtual async Task AddBackOrMenu()
        {
            if (Nav.CanGoBack())
            {
                var back = CreateBackButton();
                back.Tapped.Handle(() => Nav.Back());
                await NavBar.AddButton(ButtonLocation.Left, back);
            }
            else if (CreateMenuIcon() is View menu) await NavBar.AddButton(GetMenuLocation(), menu);
        }

        protected virtual View CreateBackButton() => new ImageView { Id = "BackButton", CssClass = "back" };

        protected virtual View CreateMenuIcon() => null;

        protected virtual ButtonLocation GetMenuLocation() => ButtonLocation.Left;

        /// <summary>Runs when the menu icon is tapped; a page with a menu shows it here.</summary>
        protected virtual Task OnMenuTapped() => Task.CompletedTask;
    }

    /// <summary>A navigation bar page with a shared tab bar (at the bottom, or at the top when ShowTabsAtTheTop).</summary>
    public partial class NavBarTabsPage<TTabs> : NavBarPage where TTabs : Tabs, new()
    {
        public static TTabs Tabs { get; private set; }

        protected virtual bool ShowTabsAtTheTop() => false;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            Tabs ??= new TTabs();
            if (Tabs.parent != null) await Tabs.parent.RemoveWithoutDispose(Tabs);
            if (ShowTabsAtTheTop()) await AddAt(0, Tabs); else await Add(Tabs);
        }
    }

    public partial class ItemPicker : Stack
    {
        public partial class Dialog : Page { }
        public object SelectedValue { get; set; }
    }

    public partial class TimePicker : Stack
    {
        public partial class Dialog : Page { }
        public partial class Cell : TextView { }
        public TimeSpan? SelectedValue { get; set; }
    }

    public partial class DatePicker : Stack
    {
        public partial class Dialog : Page { }
        public partial class Cell : TextView { }
        public DateTime? SelectedValue { get; set; }
    }

    public partial class Segment : Stack { }
}
