/*
 * Shows a short preview of scenario contexts the current user has not yet completed, followed by a
 * final "More" tile. Tiles are laid out in a `SmartFlow`, three per row. When the view is
 * initialised, `RefreshItems` queries the contexts, fills `Contexts` and `Items`, and resets the
 * static `count`. Each `ItemView` constructor then reads and increments `count` to decide whether
 * its tile gets a right gap. Each `Item` wraps one context: it supplies the tile's icon and text,
 * and on tap it either opens the scenarios page or launches that context's challenges.
 */
using SolveRio;
using Domain;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using Olive;

namespace UI
{
    [global::Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Home/ScenariosListItemPreview.zbl")]
    class ScenariosListItemPreview : global::Zebble.Stack
    {
        /// <summary>
        /// Shared by every ItemView across all previews; it is reset whenever the items are
        /// rebuilt, so each list starts its column pattern at the first column.
        /// </summary>
        static int count = 1;

        readonly Olive.Bindable<global::Domain.CategoryType> CategoryType = new Olive.Bindable<global::Domain.CategoryType>();

        Olive.BindableCollection<global::Domain.Scenarios.Context> Contexts { get; } = new Olive.BindableCollection<global::Domain.Scenarios.Context>();

        Olive.BindableCollection<Item> Items { get; } = new Olive.BindableCollection<Item>();

        protected override async global::System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // The items are filled before the flow is created, so the `SmartFlow` receives an
            // already populated `DataSource`.
            RefreshItems();
            global::Zebble.ViewPropertySetterExtensions.Bottom(Style.Padding, 7.5f);
            SmartFlow<Item, ItemView> flow = new SmartFlow<Item, ItemView>() { DataSource = Items };
            await ((global::Zebble.View)this).Add<SmartFlow<Item, ItemView>>(flow, false);
        }

        public global::Domain.CategoryType Type
        {
            // The property is write-only; the value is held in the `CategoryType` bindable.
            set { CategoryType.Set(value); }
        }

        /// <summary>
        /// Read from `UserSession.Current` on every access, not cached.
        /// </summary>
        static global::Domain.User User => global::Domain.UserSession.Current;

        static bool IsUserAbsoluteBeginner
        {
            get
            {
                var level = ((global::Domain.UserInfo)User).LanguageLevel;
                if (level is null) return false;
                // The user counts as a beginner when the level ratio is below 0.4. For example,
                // 0.35 gives true and 0.4 gives false; a missing level gives false.
                return level.Ratio < 0.4;
            }
        }

        IEnumerable<global::Domain.Scenarios.Context> GetContexts()
        {
            // Flattens the contexts of every category and keeps those the user has not completed,
            // passing the beginner flag to `Completed`. Because `Distinct` runs after `Take(5)`, a
            // context that appears twice among the first five is kept once, so fewer than five may
            // be returned. The query is lazy and runs only when enumerated.
            return global::Domain.Scenarios.Current.Categories
                .SelectMany(x => x.Contexts)
                .Where(context => !User.ScenariosKnowledge.Completed(context, IsUserAbsoluteBeginner))
                .Take(5)
                .Distinct();
        }

        Item CreateMoreItem()
        {
            // The "More" tile wraps a placeholder context named "More" with an empty category.
            // `IsMoreItem` switches its icon to `MoreIcon` and its tap to the scenarios page.
            var result = new Item(new global::Domain.Scenarios.Context { Name = "More", Category = new global::Domain.Scenarios.Category() });
            result.IsMoreItem = true;
            result.MoreIcon = "scenarios-lessons-more";
            return result;
        }

        void RefreshItems()
        {
            CategoryType.Refresh();
            // `ToArray` runs the query once, so `Contexts` and the tiles come from the same
            // snapshot.
            var contexts = GetContexts().ToArray();
            Contexts.Replace(contexts);
            var items = contexts.Select(context => new Item(context)).ToList();
            // The "More" tile is always appended last, after the real contexts.
            items.Add(CreateMoreItem());
            // Reset before `Items.Replace`, so the tiles built for the new list count their
            // columns from 1.
            count = 1;
            Items.Replace(items);
        }

        [Zebble.CacheView, global::Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Home/ScenariosListItemPreview.zbl")]
        public class ItemView : global::Zebble.Stack, global::Zebble.ITemplate<global::UI.ScenariosListItemPreview.Item>
        {
            public global::UI.ScenariosListItemPreview.Item Model = global::Zebble.Mvvm.ViewModel.The<global::UI.ScenariosListItemPreview.Item>();

            protected override async global::System.Threading.Tasks.Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                global::Zebble.ViewPropertySetterExtensions.Bottom(Style.Padding, 7.5f);
                // Tapping anywhere inside the frame calls `Model.Tap()`, which either navigates or
                // launches, depending on the item.
                BorderedFrame __borderedFrame1 = global::Zebble.ViewExtensions.On<BorderedFrame, global::Zebble.TouchEventArgs>(new BorderedFrame(), v => { return v.Tapped; }, () => { return Model.Tap(); }, "/Users/builder/clone/App.UI/.zebble-generated.cs", 3390);
                // The icon is bound to `Model.Icon`; "GeneralTopic" is shown as its placeholder
                // image.
                Icon icon = global::Zebble.ViewExtensions.Bind<Icon>(new Icon() { Placeholder = "GeneralTopic" }, "Of", () => { return Model.Icon; });
                // The icon fills the tile's width at a fixed height of 80, above the text area.
                Icon __icon1 = global::System.ZebbleExtensions.Set<Icon>(global::System.ZebbleExtensions.Set<Icon>(global::Zebble.ViewExtensions.Bind<Icon>(icon, "BackgroundColor", () => { return global::Domain.SolveRioColors.Background3; }), x => { global::Zebble.StylesheetPropertyExtensions.Width(x.Style, (global::Zebble.Length.LengthRequest)global::Zebble.StylesheetPropertyExtensions.Percent(100)); }), x => { global::Zebble.StylesheetPropertyExtensions.Height(x.Style, 80); });
                Spacer textArea = global::System.ZebbleExtensions.Set<Spacer>((new Spacer() { Xxs = true }), x => { global::Zebble.StylesheetPropertyExtensions.Height(x.Style, (global::Zebble.Length.LengthRequest)global::Zebble.StylesheetPropertyExtensions.Percent(40)); });
                Spacer __spacer1 = global::System.ZebbleExtensions.Set<Spacer>(textArea, x => { global::Zebble.StylesheetPropertyExtensions.Width(x.Style, (global::Zebble.Length.LengthRequest)global::Zebble.StylesheetPropertyExtensions.Percent(100)); });
                Middle __middle1 = new Middle();
                // The text is bound to `Model.Text` and translated, so the "More" tile's name is
                // translated as well. It wraps and is centred.
                Regular text = global::Zebble.ViewExtensions.Bind<Regular>(new Regular() { Translate = true, Xs = true, TextAlignment = global::Zebble.Alignment.Middle, Wrap = new global::System.Nullable<bool>(true) }, "Text", () => { return Model.Text; });
                Regular label = global::Zebble.ViewExtensions.Bind<Regular>(text, "TextColor", () => { return global::Domain.SolveRioColors.Text2; });
                await ((global::Zebble.View)__middle1).Add<Regular>(label, false);
                await ((global::Zebble.View)__spacer1).Add<Middle>(__middle1, false);
                await ((global::Zebble.View)__borderedFrame1).AddRange<global::Zebble.View>(new global::Zebble.View[] { __icon1, __spacer1 });
                await ((global::Zebble.View)this).Add<BorderedFrame>(__borderedFrame1, false);
            }

            public ItemView()
            {
                // Each tile takes 33% of the width, so three tiles fit in each flow row.
                this.Width((global::Zebble.Length.LengthRequest)global::Zebble.StylesheetPropertyExtensions.Percent(33));
                // Starting from a `count` of 1, tiles 1 and 2 get a right padding of 7.5, tile 3
                // (count 3, 3 % 3 == 0) gets none, then tiles 4 and 5 get it again. The third
                // column therefore has no gap after it.
                if (count % 3 != 0) global::Zebble.ViewPropertySetterExtensions.Right(Padding, 7.5f);
                count += 1;
            }
        }

        public class Item : global::Zebble.Mvvm.ViewModel<global::Domain.Scenarios.Context>
        {
            public Item() { }

            public Item(global::Domain.Scenarios.Context context)
            {
                // Stores the context as the source that `Icon` and `Text` derive from.
                Source.Set(context);
            }

            public bool IsMoreItem { get; set; }

            public string MoreIcon { get; set; }

            public Olive.Bindable<string> Icon
            {
                get
                {
                    // `IsMoreItem` is checked inside the selector, so the "More" tile shows
                    // `MoreIcon` and every other tile shows its context's `ImageUrl()`.
                    return Source.Get(x => IsMoreItem ? MoreIcon : x.ImageUrl(), "/Users/builder/clone/App.UI/Views/Home/ScenariosListItemPreview.zbl.cs", 73);
                }
            }

            public Olive.Bindable<string> Text
            {
                get
                {
                    // The text is the context's `Name`, so the "More" tile displays "More".
                    return Source.Get(x => x.Name, "/Users/builder/clone/App.UI/Views/Home/ScenariosListItemPreview.zbl.cs", 74);
                }
            }

            public global::System.Threading.Tasks.Task Tap()
            {
                // The "More" tile slides forward to the `Scenarios` page; any other tile passes
                // its context to `ContextChallenges.Launch`.
                return IsMoreItem ? Forward<global::VM.Pages.Scenarios>(global::Zebble.PageTransition.SlideForward) : global::VM.Pages.ContextChallenges.Launch(Source.Value);
            }
        }
    }
}
