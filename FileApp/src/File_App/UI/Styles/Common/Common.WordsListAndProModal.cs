/*
 * Holds the style rules for the ApplyMissing, WordsList and ProModalBase pages. Each CssRule
 * subclass pairs a selector and body, given in its attributes, with two methods. Matches walks up
 * the view's ancestors, starting from the innermost part of the selector and working outward.
 * Apply writes the body's values straight onto view.Css and returns an already completed task.
 * LazyListViewFinder handles the :lazy-loaded pseudo-state, which the engine's parent lookups do
 * not cover.
 */
using Zebble;
using Zebble.Services;
using static Zebble.Services.CssEngine;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Finds the nearest ListView ancestor that carries the lazy-loaded pseudo-state; the WordsList
    /// ListView:lazy-loaded rules below call it.
    /// </summary>
    static class LazyListViewFinder
    {
        /// <summary>
        /// Walks from the item's parent upward and stops at the first ListView whose PseudoCssState
        /// contains lazy-loaded as a whole word. A ListView without that state is skipped and the
        /// search goes on upward. For example, with item, then a plain ListView, then a lazy-loaded
        /// ListView, then a page, it returns true and gives back the outer ListView.
        /// </summary>
        public static bool FindListView(View item, out View listView)
        {
            // Starting at item.parent means the item itself is never tested, even if it is a
            // lazy-loaded ListView.
            for (listView = item.parent; listView != null; listView = listView.parent)
                if (listView is ListView && listView.PseudoCssState.ContainsWholeWord("lazy-loaded", true)) return true;

            // The loop only ends without a match when listView has become null, so a false result
            // always comes with a null out value.
            return false;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ApplyMissing TextView.title")]
    [CssBody(@"margin-top: 20px;")]
    internal class ApplyMissingTextViewTitleCssRule : CssRule
    {
        /// <summary>
        /// The pattern "is var result0" always succeeds and only binds the ancestor; the following
        /// null check is the real test that an ApplyMissing page lies above this TextView.
        /// </summary>
        public override bool Matches(View view) =>
            view is TextView && HasClass(view, "title") && FindParentByType<global::UI.Pages.ApplyMissing>(view) is var result0 && result0 != null;

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // The cast cannot fail here, because Matches has already required the view to be a
            // TextView.
            var view = (TextView)untypedView;
            view.Css.Margin.Top = 20;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ApplyMissing TextView.title.learn")]
    [CssBody(@"margin-top: 30px; border-top: 1px solid #aaa; padding-top: 20px;")]
    internal class ApplyMissingTextViewTitleLearnCssRule : CssRule
    {
        /// <summary>
        /// Any view this rule matches also meets the plain .title rule above, since both test class
        /// title and an ApplyMissing ancestor.
        /// </summary>
        public override bool Matches(View view) =>
            view is TextView && HasClass(view, "title") && HasClass(view, "learn") && FindParentByType<global::UI.Pages.ApplyMissing>(view) is var result0 && result0 != null;

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Padding.Top = 20;
            view.Css.Margin.Top = 30;
            // A new Border object replaces the view's whole border rather than editing its Top
            // alone, so only the top width and the colour are set by this rule.
            view.Css.Border = new Border { Top = 1, Color = (Color)"#aaa" };
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ApplyMissing WordCardsReel #Header")]
    [CssBody(@"margin-bottom: 10px; text-align: center;")]
    internal class ApplyMissingWordCardsReelHeaderCssRule : CssRule
    {
        /// <summary>
        /// Tests only the ancestor chain: a WordCardsReel above the view, and an ApplyMissing page
        /// above that WordCardsReel. Because of the short-circuit &amp;&amp;, the second lookup
        /// starts from the reel, which enforces the nesting order.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentByType<WordCardsReel>(view) is var result0 && result0 != null &&
            FindParentByType<global::UI.Pages.ApplyMissing>(result0) is var result1 && result1 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Margin.Bottom = 10;
            // The CSS text-align: center is expressed as Alignment.Middle.
            view.Css.TextAlignment = Alignment.Middle;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ApplyMissing WordCardsReel .empty")]
    [CssBody(@"visibility: hidden;")]
    internal class ApplyMissingWordCardsReelEmptyCssRule : CssRule
    {
        /// <summary>
        /// Uses the same ancestor test as the #Header rule: a WordCardsReel inside an ApplyMissing
        /// page.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentByType<WordCardsReel>(view) is var result0 && result0 != null &&
            FindParentByType<global::UI.Pages.ApplyMissing>(result0) is var result1 && result1 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            // The CSS visibility: hidden becomes Visible = false.
            view.Css.Visible = false;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList ListItemCard")]
    [CssBody(@"padding: 15px;")]
    internal class WordsListListItemCardCssRule : CssRule
    {
        /// <summary>
        /// The only test is for a WordsList page somewhere above the view.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentByType<global::UI.Pages.WordsList>(view) is var result0 && result0 != null;

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // The cast throws unless the view passed in is a ListItemCard.
            var view = (ListItemCard)untypedView;
            // The CSS padding: 15px sets all four sides to 15.
            view.Css.Padding(all: 15);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList #FixedContainer BoxShadow")]
    [CssBody(@"top: -10px;")]
    internal class WordsListFixedContainerBoxShadowCssRule : CssRule
    {
        /// <summary>
        /// Requires an ancestor with id FixedContainer, and a WordsList page above that container.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentById(view, "FixedContainer") is var result0 && result0 != null &&
            FindParentByType<global::UI.Pages.WordsList>(result0) is var result1 && result1 != null;
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList #TopButtons .tab")]
    [CssBody(@"height: 50px; opacity: 0.4; margin-left: 10px; margin-right: -10px;")]
    internal class WordsListTopButtonsTabCssRule : CssRule
    {
        /// <summary>
        /// The id TopButtons is looked up first, and the WordsList search then begins from that
        /// view, so TopButtons must sit inside the page.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentById(view, "TopButtons") is var result0 && result0 != null &&
            FindParentByType<global::UI.Pages.WordsList>(result0) is var result1 && result1 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 50;
            view.Css.Margin.Left = 10;
            view.Css.Margin.Right = -10;
            // Tabs are dimmed to 0.4 here; the :active rule below sets opacity back to 1 for the
            // selected tab.
            view.Css.Opacity = 0.4f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList #TopButtons .tab .txt")]
    [CssBody(@"font-size: 13px; font-weight: bold; color: #121212; text-align: center; margin-top: 2px;")]
    internal class WordsListTopButtonsTabTxtCssRule : CssRule
    {
        /// <summary>
        /// Three-step chain, innermost first: a tab-classed ancestor, then TopButtons above it,
        /// then a WordsList page above that.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentByCssClass(view, "tab") is var result0 && result0 != null &&
            FindParentById(result0, "TopButtons") is var result1 && result1 != null &&
            FindParentByType<global::UI.Pages.WordsList>(result1) is var result2 && result2 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Font.Size = 13;
            view.Css.Font.Bold = true;
            view.Css.Margin.Top = 2;
            view.Css.TextColor = (Color)"#121212";
            view.Css.TextAlignment = Alignment.Middle;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList #TopButtons .tab:active")]
    [CssBody(@"opacity: 1;")]
    internal class WordsListTopButtonsTabActiveCssRule : CssRule
    {
        /// <summary>
        /// Unlike most rules here, this one also tests the view itself: it must have class tab and
        /// an "active" word in its PseudoCssState before the ancestors are checked.
        /// </summary>
        public override bool Matches(View view) =>
            HasClass(view, "tab") && view.PseudoCssState.ContainsWholeWord("active", true) && FindParentById(view, "TopButtons") is var result0 && result0 != null &&
            FindParentByType<global::UI.Pages.WordsList>(result0) is var result1 && result1 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Opacity = 1f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList ListView:lazy-loaded ListViewItem .data-row")]
    [CssBody(@"width: 70%; margin-top: 15px; padding-left: 10px;")]
    internal class WordsListListViewLazyLoadedListViewItemDataRowCssRule : CssRule
    {
        /// <summary>
        /// The ListViewItem ancestor is passed to LazyListViewFinder. The lazy-loaded ListView it
        /// returns through result1 becomes the starting point for the WordsList lookup. The rule
        /// fails if no ListView above the item has the lazy-loaded state.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentByType<ListViewItem>(view) is var result0 && result0 != null&& LazyListViewFinder.FindListView(result0, out var result1) &&
            FindParentByType<global::UI.Pages.WordsList>(result1) is var result2 && result2 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            // The CSS width: 70% becomes 70.Percent().
            view.Css.Width = 70.Percent();
            view.Css.Padding.Left = 10;
            view.Css.Margin.Top = 15;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList ListView:lazy-loaded ListViewItem #SpIcon")]
    [CssBody(@"width: 25px; opacity: 0.7;")]
    internal class WordsListListViewLazyLoadedListViewItemSpIconCssRule : CssRule
    {
        /// <summary>
        /// Same ListViewItem, lazy-loaded ListView and WordsList chain as the .data-row rule.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentByType<ListViewItem>(view) is var result0 && result0 != null&& LazyListViewFinder.FindListView(result0, out var result1) &&
            FindParentByType<global::UI.Pages.WordsList>(result1) is var result2 && result2 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Width = 25;
            view.Css.Opacity = 0.7f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList ListView:lazy-loaded ListViewItem .progress-container")]
    [CssBody(@"width: 90px;")]
    internal class WordsListListViewLazyLoadedListViewItemProgressContainerCssRule : CssRule
    {
        /// <summary>
        /// Same chain again; the element is sized to a fixed width of 90.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentByType<ListViewItem>(view) is var result0 && result0 != null&& LazyListViewFinder.FindListView(result0, out var result1) &&
            FindParentByType<global::UI.Pages.WordsList>(result1) is var result2 && result2 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Width = 90;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList ListView:lazy-loaded ListViewItem .progress-container #ProgressCanvas")]
    [CssBody(@"width: 90px; height: 90px; padding: 5px;")]
    internal class WordsListListViewLazyLoadedListViewItemProgressContainerProgressCanvasCssRule : CssRule
    {
        /// <summary>
        /// Four steps: a progress-container ancestor, then the ListViewItem above it, then the
        /// lazy-loaded ListView found by LazyListViewFinder, then a WordsList page above that
        /// ListView.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentByCssClass(view, "progress-container") is var result0 && result0 != null &&
            FindParentByType<ListViewItem>(result0) is var result1 && result1 != null&& LazyListViewFinder.FindListView(result1, out var result2) &&
            FindParentByType<global::UI.Pages.WordsList>(result2) is var result3 && result3 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            // Gives a 90 by 90 square, matching the width of 90 set on .progress-container.
            view.Css.Height = 90;
            view.Css.Width = 90;
            view.Css.Padding(all: 5);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList ListView:lazy-loaded ListViewItem .progress-container #ProgressText")]
    [CssBody(@"font-size: 18px; font-weight: bold; position: absolute; top: 30px; color: #ACACAC;")]
    internal class WordsListListViewLazyLoadedListViewItemProgressContainerProgressTextCssRule : CssRule
    {
        /// <summary>
        /// Same four-step chain as the ProgressCanvas rule.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentByCssClass(view, "progress-container") is var result0 && result0 != null &&
            FindParentByType<ListViewItem>(result0) is var result1 && result1 != null&& LazyListViewFinder.FindListView(result1, out var result2) &&
            FindParentByType<global::UI.Pages.WordsList>(result2) is var result3 && result3 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Font.Size = 18;
            view.Css.Font.Bold = true;
            // position: absolute becomes Absolute = true, and top becomes Y.
            view.Css.Absolute = true;
            // The text is placed 30 from the top of the 90-high area. The status line, placed at
            // 46, sits 16 below it, which leaves room for this 18-size text.
            view.Css.Y = 30;
            view.Css.TextColor = (Color)"#ACACAC";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"WordsList ListView:lazy-loaded ListViewItem .progress-container #ProgressStatus")]
    [CssBody(@"font-size: 12px; font-weight: bold; position: absolute; top: 46px; color: #ACACAC;")]
    internal class WordsListListViewLazyLoadedListViewItemProgressContainerProgressStatusCssRule : CssRule
    {
        public override bool Matches(View view) =>
            FindParentByCssClass(view, "progress-container") is var result0 && result0 != null &&
            FindParentByType<ListViewItem>(result0) is var result1 && result1 != null&& LazyListViewFinder.FindListView(result1, out var result2) &&
            FindParentByType<global::UI.Pages.WordsList>(result2) is var result3 && result3 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Font.Size = 12;
            view.Css.Font.Bold = true;
            // The status line uses the same absolute placement as ProgressText, at Y = 46 and with
            // a smaller size of 12.
            view.Css.Absolute = true;
            view.Css.Y = 46;
            view.Css.TextColor = (Color)"#ACACAC";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ProModalBase")]
    [CssBody(@"width: calc(""View.Root.Width, x => x.LimitMax(800) * 0.95f"");")]
    internal class ProModalBaseCssRule : CssRule
    {
        /// <summary>
        /// Returns true for every view offered to it, so any such view is treated as a
        /// ProModalBase.
        /// </summary>
        public override bool Matches(View view) => true;

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // The cast throws if a view that is not a ProModalBase reaches Apply.
            var view = (global::UI.Pages.ProModalBase)untypedView;
            // The width is bound to View.Root.Width. The lambda caps the root width at 800 and
            // then takes 95 percent. A root width of 1024 gives 800 and then 760; a root width of
            // 400 stays 400 and gives 380.
            view.Css.Width = new Length.BindingLengthRequest(View.Root.Width, x => x.LimitMax(800) * 0.95f);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ProModalBase #Panel #TitleText")]
    [CssBody(@"font-size: 24pt;")]
    internal class ProModalBasePanelTitleTextCssRule : CssRule
    {
        /// <summary>
        /// Requires a Panel ancestor, and a ProModalBase above that Panel.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentById(view, "Panel") is var result0 && result0 != null &&
            FindParentByType<global::UI.Pages.ProModalBase>(result0) is var result1 && result1 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            // The CSS value is 24pt, but the number 24 is written with no unit conversion.
            view.Css.Font.Size = 24;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ProModalBase #Content")]
    [CssBody(@"text-align: center; padding: 0 10px;")]
    internal class ProModalBaseContentCssRule : CssRule
    {
        public override bool Matches(View view) =>
            FindParentByType<global::UI.Pages.ProModalBase>(view) is var result0 && result0 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            // In the CSS shorthand "0 10px" the first value is vertical and the second horizontal,
            // so this sets left and right to 10 and top and bottom to 0.
            view.Css.Padding(horizontal: 10, vertical: 0);
            view.Css.TextAlignment = Alignment.Middle;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ProModalBase TextView.header")]
    [CssBody(@"color: white; text-align: center; margin-bottom: 15px;")]
    internal class ProModalBaseTextViewHeaderCssRule : CssRule
    {
        /// <summary>
        /// Needs both the TextView type and the header class, plus a ProModalBase ancestor.
        /// </summary>
        public override bool Matches(View view) =>
            view is TextView && HasClass(view, "header") && FindParentByType<global::UI.Pages.ProModalBase>(view) is var result0 && result0 != null;

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Margin.Bottom = 15;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Middle;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ProModalBase TextView.desc")]
    [CssBody(@"color: white; text-align: center; margin-bottom: 15px;")]
    internal class ProModalBaseTextViewDescCssRule : CssRule
    {
        /// <summary>
        /// Same test as the header rule but for class desc; the two bodies set identical values.
        /// </summary>
        public override bool Matches(View view) =>
            view is TextView && HasClass(view, "desc") && FindParentByType<global::UI.Pages.ProModalBase>(view) is var result0 && result0 != null;

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Margin.Bottom = 15;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Middle;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ProModalBase PrimaryButton")]
    [CssBody(@"background-color: #ff005c; width: 75%; border-bottom: 0;")]
    internal class ProModalBasePrimaryButtonCssRule : CssRule
    {
        public override bool Matches(View view) =>
            FindParentByType<global::UI.Pages.ProModalBase>(view) is var result0 && result0 != null;

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // The cast throws unless the view is a PrimaryButton.
            var view = (PrimaryButton)untypedView;
            view.Css.Width = 75.Percent();
            view.Css.BackgroundColor = (Color)"#ff005c";
            // Only the bottom width of the existing Border is changed; its other sides keep
            // whatever they had.
            view.Css.Border.Bottom = 0;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ProModalBase #CornerBoxWrapper")]
    [CssBody(@"position: absolute; height: 100px; width: 100px; top: 2px; left: 2px;")]
    internal class ProModalBaseCornerBoxWrapperCssRule : CssRule
    {
        /// <summary>
        /// Only checks for a ProModalBase ancestor.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentByType<global::UI.Pages.ProModalBase>(view) is var result0 && result0 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 100;
            view.Css.Width = 100;
            // The wrapper becomes a 100 by 100 absolutely placed box at X 2 and Y 2.
            view.Css.Absolute = true;
            view.Css.Y = 2;
            view.Css.X = 2;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ProModalBase #CornerBoxWrapper #CornerBox")]
    [CssBody(@"position: absolute; width: 100px; height: 100px; left: 0; top: 0;")]
    internal class ProModalBaseCornerBoxWrapperCornerBoxCssRule : CssRule
    {
        /// <summary>
        /// Requires a CornerBoxWrapper ancestor, and a ProModalBase above that wrapper.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentById(view, "CornerBoxWrapper") is var result0 && result0 != null &&
            FindParentByType<global::UI.Pages.ProModalBase>(result0) is var result1 && result1 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 100;
            view.Css.Width = 100;
            view.Css.Absolute = true;
            // At X 0 and Y 0 with the same 100 by 100 size, CornerBox fills its wrapper exactly.
            view.Css.X = 0;
            view.Css.Y = 0;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", @"ProModalBase #CornerBoxWrapper #MemberOnly")]
    [CssBody(@"opacity: 0.94; text-align: center; color: white; font-size: 24pt; position: absolute; left: -13px; top: 25px;")]
    internal class ProModalBaseCornerBoxWrapperMemberOnlyCssRule : CssRule
    {
        /// <summary>
        /// Same chain as the CornerBox rule: CornerBoxWrapper first, then ProModalBase.
        /// </summary>
        public override bool Matches(View view) =>
            FindParentById(view, "CornerBoxWrapper") is var result0 && result0 != null &&
            FindParentByType<global::UI.Pages.ProModalBase>(result0) is var result1 && result1 != null;

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Font.Size = 24;
            view.Css.Opacity = 0.94f;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextColor = Colors.White;
            view.Css.Absolute = true;
            // The negative X moves this text 13 to the left of the wrapper's left edge; Y places
            // it 25 down.
            view.Css.X = -13;
            view.Css.Y = 25;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
