/*
 * Maps rules from a shared stylesheet onto Zebble views, one class per selector, with attributes
 * that record the selector text and its declarations. For a candidate view, Matches climbs the
 * parent chain and tests the selector's ancestor parts from right to left. Each lookup starts from
 * the view that the previous one found, and Matches returns false at the first part with no match.
 * The view's own id, class or type is not tested in Matches. Apply then writes the declared values
 * straight onto view.Css and finishes synchronously by returning a completed task.
 */
namespace File_App.UI.Styles.Common
{
    using Zebble;
    using System.Drawing;
    using System.Threading.Tasks;
    using Zebble.Device;
    
    /// <summary>
    /// Styles the search input on the VideoSearch page. Matching needs only an enclosing
    /// VideoSearch page; the #SearchInput part of the selector is not checked in Matches.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"VideoSearch #SearchInput")]
    [Zebble.Services.CssBody(@"height: 50px; padding: 15px; border: 0; font-size: 17pt; border-bottom: 1px solid #888;")]
    class VideoSearchSearchInputCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // global:: forces the root UI namespace; without it, UI inside
            // File_App.UI.Styles.Common would resolve to File_App.UI first. A null result means no
            // VideoSearch page was found around the view, so the rule is rejected.
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.VideoSearch>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            // Values lose their units when written: 50px becomes 50 and 17pt becomes 17f, so px
            // and pt sizes end up as the same kind of plain number.
            view.Css.Height = 50;
            view.Css.Font.Size = 17f;
            view.Css.Padding(15f);
            view.Css.Border = 0f;
            // Zebble.Color is spelled out because System.Drawing is also imported, and a bare
            // Color would be ambiguous between the two. Only the bottom edge gets a 1-unit line in
            // the given color.
            view.Css.Border = new Zebble.Border { Bottom = 1f, Color = (Zebble.Color)"#888" };
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Rows of the VideoSearch list: 60 tall with a 1-unit bottom divider.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"VideoSearch #List .list-item")]
    [Zebble.Services.CssBody(@"border-bottom: 1px solid #777; height: 60px;")]
    class VideoSearchListListItemCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Checks run right to left: first an ancestor with id List, then a VideoSearch page
            // above that List. For example, an item inside a List that lies outside any
            // VideoSearch page passes this step, fails the next one and returns false.
            view = Zebble.Services.CssEngine.FindParentById(view, "List");
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.VideoSearch>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 60;
            view.Css.Border = new Zebble.Border { Bottom = 1f, Color = (Zebble.Color)"#777" };
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Title text inside the VideoSearch list, matched by the same chain as the list-item rule: the
    /// List ancestor first, then the page.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"VideoSearch #List #TxtTitle")]
    [Zebble.Services.CssBody(@"font-size: 17px; margin-bottom: 5px;")]
    class VideoSearchListTxtTitleCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "List");
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.VideoSearch>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 17f;
            // Only the bottom margin is written; this rule leaves the other three sides as they
            // were.
            view.Css.Margin.Bottom = 5;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Status heading on the VideoSearch page, centered and drawn in the accent color.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"VideoSearch #StatusTitle")]
    [Zebble.Services.CssBody(@"margin: 20px 0; color: #52becc; text-align: center; font-size: 18px;")]
    class VideoSearchStatusTitleCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.VideoSearch>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 18f;
            // margin: 20px 0 maps to vertical 20, which covers top and bottom, and horizontal 0,
            // which covers left and right.
            view.Css.Margin(vertical: (20f), horizontal: (0f));
            // The same hex string is also used by the fixed container, play button and range bar
            // rules, so changing the accent means editing each of them.
            view.Css.TextColor = (Zebble.Color)"#52becc";
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Background of the fixed container on the WordSummaryStart page, in the accent color.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #FixedContainer")]
    [Zebble.Services.CssBody(@"background: #52becc;")]
    class WordSummaryStartFixedContainerCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = (Zebble.Color)"#52becc";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Zeroes the padding of Body only when Body is a direct child of BodyScroller inside a
    /// WordSummaryStart page.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #BodyScroller > #Body")]
    [Zebble.Services.CssBody(@"padding: 0;")]
    class WordSummaryStartBodyScrollerBodyCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The > combinator is checked against the immediate Parent instead of a search up the
            // tree, so a Body nested one level deeper inside BodyScroller does not match. A view
            // with no parent returns false here.
            view = view.Parent;
            if (view is null)
                return false;
            if (view.Id != "BodyScroller")
                return false;
            // The page lookup starts from BodyScroller, so the page must enclose BodyScroller.
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Padding(0f);
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Card that holds the play controls: 64 tall, 10 of padding and margin, a light 1-unit border
    /// with rounded corners, on white.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #PlayContainer")]
    [Zebble.Services.CssBody(@"margin: 10px; height: 64px; border: 1px solid #ccc; border-radius: 10px; background: white; padding: 10px;")]
    class WordSummaryStartPlayContainerCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 64;
            view.Css.Padding(10f);
            // Margin(10f) and Padding(10f) set all four sides at once, like the single-value
            // shorthand in the declarations.
            view.Css.Margin(10f);
            view.Css.Border = new Zebble.Border(1f, (Zebble.Color)"#ccc");
            view.Css.Border.Radius = 10f;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Play button: a 40 by 40 square whose corner radius of 20 is half its side, filled with the
    /// accent color.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #PlayButton")]
    [Zebble.Services.CssBody(@"width: 40px; height: 40px; border-radius: 20px; background-color: #52becc;")]
    class WordSummaryStartPlayButtonCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 40;
            view.Css.Width = 40;
            view.Css.Border.Radius = 20f;
            view.Css.BackgroundColor = (Zebble.Color)"#52becc";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Image inside the play button: 35 square, set 2 in from the top and left edges of the 40-wide
    /// button.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #PlayButton ImageView")]
    [Zebble.Services.CssBody(@"width: 35px; height: 35px; margin-top: 2px; margin-left: 2px;")]
    class WordSummaryStartPlayButtonImageViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The PlayButton ancestor is found first, and the page is then looked for above it.
            view = Zebble.Services.CssEngine.FindParentById(view, "PlayButton");
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View untypedView)
        {
            // The cast to ImageView throws InvalidCastException if this rule is handed any other
            // kind of view. The result is widened back to View only to reach Css.
            var view = (Zebble.View)(Zebble.ImageView)untypedView;
            view.Css.Height = 35;
            view.Css.Width = 35;
            view.Css.Margin.Top = 2;
            view.Css.Margin.Left = 2;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Progress bar row: 85 percent wide, 60 tall, 5 in from the left.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #Progressbar")]
    [Zebble.Services.CssBody(@"width: 85%; height: 60px; margin-left: 5px;")]
    class WordSummaryStartProgressbarCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 60;
            // 85.Percent() gives a relative length rather than a fixed 85 units.
            view.Css.Width = 85.Percent();
            view.Css.Margin.Left = 5;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Slider inside the progress bar, fixed at 31 tall.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #Progressbar Slider")]
    [Zebble.Services.CssBody(@"height: 31px;")]
    class WordSummaryStartProgressbarSliderCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The Progressbar ancestor is found first, then the WordSummaryStart page above it.
            view = Zebble.Services.CssEngine.FindParentById(view, "Progressbar");
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View untypedView)
        {
            // As in the image rule, the cast throws if the view is not a Slider.
            var view = (Zebble.View)(Zebble.Slider)untypedView;
            view.Css.Height = 31;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Track of the progress slider: a 2-tall line in the accent color.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #Progressbar Slider #RangeBar")]
    [Zebble.Services.CssBody(@"height: 2px; background: #52becc;")]
    class WordSummaryStartProgressbarSliderRangeBarCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Three ancestor checks run in order: an enclosing Slider, then a Progressbar above
            // that Slider, then a WordSummaryStart page above that. The Slider check is what
            // limits #RangeBar to views inside a slider instead of any view under Progressbar.
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.Slider>(view);
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Progressbar");
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 2;
            view.Css.BackgroundColor = (Zebble.Color)"#52becc";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Handle of the progress slider: 25 square, with a silver 1-unit border, radius 12 and a white
    /// fill, raised by a 15 bottom margin.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #Progressbar Slider #Handle")]
    [Zebble.Services.CssBody(@"height: 25px; width: 25px; border: 1px solid silver; border-radius: 12px; margin-bottom: 15px; background: white;")]
    class WordSummaryStartProgressbarSliderHandleCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.Slider>(view);
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Progressbar");
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 25;
            view.Css.Width = 25;
            view.Css.Margin.Bottom = 15;
            view.Css.Border = new Zebble.Border(1f, Colors.Silver);
            // 12 is just under half of 25, so the corners round almost to a circle.
            view.Css.Border.Radius = 12f;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Second slider handle, written with exactly the same values as #Handle; keeping the two alike
    /// means editing both rules.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #Progressbar Slider #UpHandle")]
    [Zebble.Services.CssBody(@"height: 25px; width: 25px; border: 1px solid silver; border-radius: 12px; margin-bottom: 15px; background: white;")]
    class WordSummaryStartProgressbarSliderUpHandleCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Same Slider, then Progressbar, then page chain as the #Handle rule.
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.Slider>(view);
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Progressbar");
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 25;
            view.Css.Width = 25;
            view.Css.Margin.Bottom = 15;
            view.Css.Border = new Zebble.Border(1f, Colors.Silver);
            view.Css.Border.Radius = 12f;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Caption under the progress slider: sized to its content, pushed 35 down and centered.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart #Progressbar Slider #Caption")]
    [Zebble.Services.CssBody(@"margin-top: 35px; text-align: center; width: calc(""Content"");")]
    class WordSummaryStartProgressbarSliderCaptionCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.Slider>(view);
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Progressbar");
            if (view is null)
                return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            // calc("Content") becomes Length.AutoStartegy.Content, so the width comes from the
            // content instead of a fixed number.
            view.Css.Width = Length.AutoStartegy.Content;
            view.Css.Margin.Top = 35;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Items of a lazy-loaded ListView on WordSummaryStart: 130 tall, with no border and no bottom
    /// padding.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart ListView:lazy-loaded ListViewItem")]
    [Zebble.Services.CssBody(@"height: 130px; border: 0; padding-bottom: 0;")]
    class WordSummaryStartListViewLazyLoadedListViewItemCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The pseudo-class is matched by climbing from the parent to the first ListView whose
            // PseudoCssState holds the whole word lazy-loaded, ignoring case. A ListView without
            // that state is skipped and the climb goes on, so an outer lazy-loaded list can still
            // satisfy the rule. Reaching the top with none found returns false.
            view = view.Parent;
            while (true)
            {
                if (view is null)
                    return false;
                if (view is Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", ignoreCase: true)) break;
                view = view.Parent;
            }
            // The page lookup starts from the ListView that was found, not from the item.
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View untypedView)
        {
            // The cast to ListViewItem throws if the view is of another type; unlike the ImageView
            // and Slider rules, the typed variable is kept.
            var view = (Zebble.ListViewItem)untypedView;
            view.Css.Height = 130;
            view.Css.Padding.Bottom = 0;
            view.Css.Border = 0f;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Word text in each lazy-loaded list item: full width, size 18, dark and left aligned.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart ListView:lazy-loaded ListViewItem #Word")]
    [Zebble.Services.CssBody(@"width: 100%; color: #121212; font-size: 18px; padding: 15px 0 5px 15px; text-align: left;")]
    class WordSummaryStartListViewLazyLoadedListViewItemWordCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The enclosing ListViewItem is found first, and the ListView climb then starts from
            // that item's parent, so the list must sit above the item.
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view is null)
                return false;
            view = view.Parent;
            while (true)
            {
                if (view is null)
                    return false;
                if (view is Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", ignoreCase: true)) break;
                view = view.Parent;
            }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Width = 100.Percent();
            view.Css.Font.Size = 18f;
            // padding: 15px 0 5px 15px maps in CSS order to top 15, right 0, bottom 5 and left 15.
            view.Css.Padding(top: (15f), right: (0f), bottom: (5f), left: (15f));
            view.Css.TextColor = (Zebble.Color)"#121212";
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Rank text: grey, size 15, left aligned with 15 of left padding. Matched by the same item,
    /// lazy-loaded ListView and page chain as the Word rule.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart ListView:lazy-loaded ListViewItem #Rank")]
    [Zebble.Services.CssBody(@"color: #ACACAC; padding-left: 15px; text-align: left; font-size: 15px;")]
    class WordSummaryStartListViewLazyLoadedListViewItemRankCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view is null)
                return false;
            view = view.Parent;
            while (true)
            {
                if (view is null)
                    return false;
                if (view is Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", ignoreCase: true)) break;
                view = view.Parent;
            }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 15f;
            view.Css.Padding.Left = 15;
            view.Css.TextColor = (Zebble.Color)"#ACACAC";
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Time text in each lazy-loaded item, right aligned in its own color, matched by the same
    /// chain as the Word rule.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart ListView:lazy-loaded ListViewItem #Time")]
    [Zebble.Services.CssBody(@"color: #ff005c; text-align: right; padding: 15px 15px 0 0;")]
    class WordSummaryStartListViewLazyLoadedListViewItemTimeCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view is null)
                return false;
            view = view.Parent;
            while (true)
            {
                if (view is null)
                    return false;
                if (view is Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", ignoreCase: true)) break;
                view = view.Parent;
            }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            // padding: 15px 15px 0 0 gives top 15, right 15, bottom 0 and left 0, which keeps the
            // right-aligned text 15 from the right edge and 15 from the top.
            view.Css.Padding(top: (15f), right: (15f), bottom: (0f), left: (0f));
            view.Css.TextColor = (Zebble.Color)"#ff005c";
            view.Css.TextAlignment = Alignment.Right;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Subtitle block in each item: 55 tall and full width, with centered grey text, 15 of
    /// horizontal padding and rounded corners of 5.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart ListView:lazy-loaded ListViewItem #SubTitle")]
    [Zebble.Services.CssBody(@"text-align: center; vertical-align: middle; width: 100%; color: #989898; font-size: 15px; border-radius: 5px; padding: 0 15px; height: 55px;")]
    class WordSummaryStartListViewLazyLoadedListViewItemSubTitleCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view is null)
                return false;
            view = view.Parent;
            while (true)
            {
                if (view is null)
                    return false;
                if (view is Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", ignoreCase: true)) break;
                view = view.Parent;
            }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 55;
            view.Css.Width = 100.Percent();
            view.Css.Font.Size = 15f;
            // padding: 0 15px maps to vertical 0 and horizontal 15.
            view.Css.Padding(vertical: (0f), horizontal: (15f));
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextColor = (Zebble.Color)"#989898";
            view.Css.Border.Radius = 5f;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Content panel of each item: white, with a light 1-unit border and radius 10, the same values
    /// as the play card.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"WordSummaryStart ListView:lazy-loaded ListViewItem #Content")]
    [Zebble.Services.CssBody(@"border: 1px solid #ccc; background: white; border-radius: 10px;")]
    class WordSummaryStartListViewLazyLoadedListViewItemContentCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view is null)
                return false;
            view = view.Parent;
            while (true)
            {
                if (view is null)
                    return false;
                if (view is Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", ignoreCase: true)) break;
                view = view.Parent;
            }
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Border = new Zebble.Border(1f, (Zebble.Color)"#ccc");
            view.Css.BackgroundColor = Colors.White;
            view.Css.Border.Radius = 10f;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Buttons with the btn-progress class inside a MyProgress module: small text, a transparent
    /// background and radius 5.
    /// </summary>
    [EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"MyProgress .btn-progress")]
    [Zebble.Services.CssBody(@"font-size: 12px; background: transparent; border-radius: 5px; margin: 15px 2px 25px 2px;")]
    class MyProgressBtnProgressCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // MyProgress is looked up in UI.Modules rather than UI.Pages. Only this enclosing
            // module is checked here, not the btn-progress class.
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view is null)
                return false;
            return true;
        }
        
        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 12f;
            // margin: 15px 2px 25px 2px gives top 15, right 2, bottom 25 and left 2, which leaves
            // more room below each button than above.
            view.Css.Margin(top: 15f, right: 2f, bottom: 25f, left: 2f);
            view.Css.BackgroundColor = Colors.Transparent;
            view.Css.Border.Radius = 5f;
            return Task.CompletedTask;
        }
    }
}
