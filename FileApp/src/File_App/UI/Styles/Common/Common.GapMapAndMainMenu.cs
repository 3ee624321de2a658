/*
 * Supplies style rules for two screens: the menu panel that sits under a MenuDisplayer and
 * MainMenu, and the word-range cards listed in a GapMap ListView. Each class pairs a selector
 * string with a CSS body, both held in attributes, and overrides two methods of
 * Zebble.Services.CssRule. Matches walks up the ancestors of a candidate view, starting at the
 * innermost selector part, and returns false as soon as a required ancestor is missing. Apply then
 * writes the same declarations as typed assignments on view.Css and returns a completed task,
 * because nothing in it awaits.
 */
namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// The attributes hold the source stylesheet path, the selector and the raw CSS body; Apply has
    /// to stay in step with the body text by hand, because nothing here reads the body back.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "MenuDisplayer MainMenu #MenuContainer")]
    [Zebble.Services.CssBodyAttribute("padding: 25px; width: 80%; height: calc(\"View.Root.Height, h => h\"); background: #121212;")]
    class MenuDisplayerMainMenuMenuContainerCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Reads the selector from right to left, and each lookup starts from the view returned by
        /// the step before it. A MainMenu that is not inside a MenuDisplayer therefore returns
        /// false. The view's own id is not compared with MenuContainer in this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view);
            if (view == null) return false;
            // This search starts from the MainMenu found above, not from the original view, so the
            // nesting order of the selector is kept.
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // The binding takes the root view's height and passes it through an identity lambda,
            // so a root 800 high gives this container a height of 800.
            view.Css.Height = new Zebble.Length.BindingLengthRequest(Zebble.View.Root.Height, (h) => h);
            view.Css.Width = Zebble.StylesheetPropertyExtensions.Percent(80);
            // This overload takes one value for all four sides, giving 25 on each.
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 25f);
            view.Css.BackgroundColor = ((Zebble.Color)"#121212");
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "MenuDisplayer MainMenu #MenuContainer #Close")]
    [Zebble.Services.CssBodyAttribute("margin-top: 30px; height: 26px;")]
    class MenuDisplayerMainMenuMenuContainerCloseCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The chain is MenuContainer, then MainMenu above it, then MenuDisplayer above that; each
        /// null lookup ends the match early with false. The Close id of the view itself is not
        /// tested here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "MenuContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // Plain floats are implicitly taken as fixed lengths, matching the 26px and 30px of
            // the body.
            view.Css.Height = 26f;
            view.Css.Margin.Top = 30f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "MenuDisplayer MainMenu #MenuContainer #Logo")]
    [Zebble.Services.CssBodyAttribute("width: 100%; height: 42px; background-position: center; background-size: contain; margin-top: 20px;")]
    class MenuDisplayerMainMenuMenuContainerLogoCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// This uses the same three-step ancestor chain as the Close rule; only the id in the
        /// selector differs, and that id is not checked in this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "MenuContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Height = 42f;
            view.Css.Width = Zebble.StylesheetPropertyExtensions.Percent(100);
            // background-position: center maps to image alignment, and background-size: contain
            // maps to Stretch.Fit, which scales the image to fit within the 100% by 42 box.
            view.Css.BackgroundImageAlignment = Zebble.Alignment.Center;
            view.Css.BackgroundImageStretch = Zebble.Stretch.Fit;
            view.Css.Margin.Top = 20f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// This rule gives all buttons in the menu container their base look; the LogoutLink rule below
    /// overrides only the text colour for one of them.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "MenuDisplayer MainMenu #MenuContainer Button")]
    [Zebble.Services.CssBodyAttribute("padding: 8px 5px; text-align: left; font-size: 16px; color: white;")]
    class MenuDisplayerMainMenuMenuContainerButtonCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The ancestor checks match the other MenuContainer rules; whether the view is a Button is
        /// not tested here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "MenuContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
        {
            // Apply requires a Zebble.Button; the explicit cast throws InvalidCastException for
            // any other view type.
            var view = (Zebble.Button)untypedView;
            view.Css.Font.Size = 16f;
            // The CSS shorthand "8px 5px" means 8 on top and bottom and 5 on left and right; the
            // first argument is passed as null so that no single all-sides value is set.
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, null, 5f, 8f);
            view.Css.TextAlignment = Zebble.Alignment.Left;
            view.Css.TextColor = Zebble.Colors.White;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "MenuDisplayer MainMenu #MenuContainer Button#LogoutLink")]
    [Zebble.Services.CssBodyAttribute("color: #ff005c;")]
    class MenuDisplayerMainMenuMenuContainerButtonLogoutLinkCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// This is the only menu rule that tests the view itself before walking the ancestors: it
        /// must be a Button whose Id is exactly LogoutLink.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // The type test comes before the ancestor lookups, so any other view is rejected
            // without any walk up the tree.
            if (!(view is Zebble.Button) || view.Id != "LogoutLink") return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "MenuContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
        {
            var view = (Zebble.Button)untypedView;
            // The same colour string is used for the orange progress segment and the ToLearnRange
            // label further down.
            view.Css.TextColor = ((Zebble.Color)"#ff005c");
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "MenuDisplayer MainMenu #MenuContainer .title")]
    [Zebble.Services.CssBodyAttribute("color: #52becc; font-size: 18px; text-align: left; margin-top: 15px; margin-bottom: 5px; border-bottom: 1px solid #52becc; padding: 2px;")]
    class MenuDisplayerMainMenuMenuContainerTitleCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// This rule uses the same MenuContainer, MainMenu and MenuDisplayer chain; the title class
        /// is not tested in this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "MenuContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.MainMenu>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 18f;
            // A new Border object replaces whatever border the view had before. Its initializer
            // sets only Bottom and Color, so the other sides keep that type's default values.
            view.Css.Border = new Zebble.Border { Bottom = 1f, Color = ((Zebble.Color)"#52becc") };
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 2f);
            view.Css.Margin.Bottom = 5f;
            view.Css.Margin.Top = 15f;
            view.Css.TextAlignment = Zebble.Alignment.Left;
            // The text colour is the same string as the bottom border colour, so the underline
            // matches the title text.
            view.Css.TextColor = ((Zebble.Color)"#52becc");
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView ListViewItem")]
    [Zebble.Services.CssBodyAttribute("padding: 0; border-bottom: 0;")]
    class GapMapListViewListViewItemCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The chain needs a ListView with a GapMap above it; the ListViewItem type of the view
        /// itself is not checked here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
        {
            // The cast to ListViewItem throws InvalidCastException if the matched view is of
            // another type.
            var view = (Zebble.ListViewItem)untypedView;
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 0f);
            // Unlike the title rule, this changes one value on the existing Border object instead
            // of replacing that object, so the item's other border values stay as they were.
            view.Css.Border.Bottom = 0f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content")]
    [Zebble.Services.CssBodyAttribute("background-position: left; width: 100%;")]
    class GapMapListViewGapMapWordRangeContentCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The three lookups go WordRange, then ListView, then GapMap, which is the selector
        /// "GapMap ListView GapMap-WordRange" read from right to left; the nested WordRange type
        /// stands for the hyphenated name.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Width = Zebble.StylesheetPropertyExtensions.Percent(100);
            // background-position: left becomes left image alignment. This is where the image set
            // by the :active rule below is drawn.
            view.Css.BackgroundImageAlignment = Zebble.Alignment.Left;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content:active")]
    [Zebble.Services.CssBodyAttribute("background-image: url(\"images/icons/selected-range.png\");")]
    class GapMapListViewGapMapWordRangeContentActiveCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Both the Id and the pseudo state are tested before any ancestor walk, so inactive
        /// Content views are rejected cheaply.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // ContainsWholeWord tests for "active" as a separate word within PseudoCssState, so a
            // state string such as "inactive" does not satisfy it.
            if (view.Id != "Content" || !System.ZebbleStringExtensions.ContainsWholeWord(view.PseudoCssState, "active", true)) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // Only the image path is set. Its alignment and the 100% width come from the plain
            // #Content rule above.
            view.Css.BackgroundImagePath = "images/icons/selected-range.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #Card")]
    [Zebble.Services.CssBodyAttribute("margin: 10px; padding: 15px; background-color: white; border-radius: 10px;")]
    class GapMapListViewGapMapWordRangeContentCardCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// FindParentById(view, "Content") is the first step, so every later type lookup starts
        /// from the Content ancestor and not from the card view.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = Zebble.Colors.White;
            // A radius of 10 rounds all four corners of the white card.
            view.Css.Border.Radius = 10f;
            // Margin and Padding each take a single value here, giving 10 outside and 15 inside on
            // every side.
            Zebble.StylesheetPropertyExtensions.Margin(view.Css, 10f);
            Zebble.StylesheetPropertyExtensions.Padding(view.Css, 15f);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #TitleView")]
    [Zebble.Services.CssBodyAttribute("width: 40px; font-size: 16px; text-align: left;")]
    class GapMapListViewGapMapWordRangeContentTitleViewCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The chain is Content, then WordRange, ListView and GapMap; the TitleView id is not
        /// compared in this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // A fixed width of 40 keeps the title column the same size on every card, whatever its
            // text.
            view.Css.Width = 40f;
            view.Css.Font.Size = 16f;
            view.Css.TextAlignment = Zebble.Alignment.Left;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #ProgressBar")]
    [Zebble.Services.CssBodyAttribute("width: calc(\"Container\"); margin-top: 4px; height: 8px; background-color: #DCDCDC; border-radius: 5px;")]
    class GapMapListViewGapMapWordRangeContentProgressBarCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The progress bar track uses the same four-step ancestor chain as the other direct
        /// children of Content.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Height = 8f;
            // calc("Container") maps to the Container auto strategy, so the width is taken from
            // the containing view and not from the content.
            view.Css.Width = Zebble.Length.AutoStartegy.Container;
            view.Css.BackgroundColor = ((Zebble.Color)"#DCDCDC");
            // A radius of 5 on an 8-high track leaves the ends almost fully rounded; the coloured
            // segments below use the same radius on their outer corners.
            view.Css.Border.Radius = 5f;
            view.Css.Margin.Top = 4f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #ProgressBar #Green")]
    [Zebble.Services.CssBodyAttribute("position: absolute; z-index: 2; left: 0px; height: 100%; background-color: #00d49c; border-top-right-radius: 5px; border-bottom-right-radius: 5px;")]
    class GapMapListViewGapMapWordRangeContentProgressBarGreenCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// This rule needs one more step than the track rule: ProgressBar first, then Content, then
        /// the three type lookups.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // The lookup starts at the green segment's own ancestors, so the view must sit
            // somewhere inside the ProgressBar.
            view = Zebble.Services.CssEngine.FindParentById(view, "ProgressBar");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // Absolute positioning with X = 0 pins the green segment to the track's left edge, and
            // its height of 100% fills the 8-high track. Its width is not set in this rule.
            view.Css.Height = Zebble.StylesheetPropertyExtensions.Percent(100);
            view.Css.Absolute = true;
            view.Css.ZIndex = 2;
            view.Css.X = 0f;
            view.Css.BackgroundColor = ((Zebble.Color)"#00d49c");
            // Only the right-hand corners are rounded, so the inner end of the segment is curved
            // and the edge on the track's left side is not.
            view.Css.Border.RadiusTopRight = 5f;
            view.Css.Border.RadiusBottomRight = 5f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// This segment mirrors the green one: it is anchored to the right edge, rounded on the left,
    /// and drawn at a higher z-index.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #ProgressBar #Orange")]
    [Zebble.Services.CssBodyAttribute("position: absolute; z-index: 4; left: calc(\"view.Parent.Width, view.Width, (pw,w) => pw - w\"); height: 100%; background-color: #ff005c; border-top-left-radius: 5px; border-bottom-left-radius: 5px;")]
    class GapMapListViewGapMapWordRangeContentProgressBarOrangeCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "ProgressBar");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Height = Zebble.StylesheetPropertyExtensions.Percent(100);
            view.Css.Absolute = true;
            // With z-index 4 against green's 2, the orange segment is drawn on top wherever the
            // two segments overlap.
            view.Css.ZIndex = 4;
            // The binding subtracts the segment's own width from the parent's width. For a track
            // 300 wide and a segment 90 wide, X is 210, so the segment's right edge meets the
            // track's right edge. The lambda takes the two values in argument order: the parent's
            // width first, then the segment's width.
            view.Css.X = new Zebble.Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, w) => pw - w);
            view.Css.BackgroundColor = ((Zebble.Color)"#ff005c");
            view.Css.Border.RadiusTopLeft = 5f;
            view.Css.Border.RadiusBottomLeft = 5f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #PercentContainer #KnewRange")]
    [Zebble.Services.CssBodyAttribute("font-size: 12px; color: #00d49c; text-align: left;")]
    class GapMapListViewGapMapWordRangeContentPercentContainerKnewRangeCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The chain starts from the PercentContainer ancestor and then follows the same
            // Content, WordRange, ListView and GapMap steps as the progress bar rules.
            view = Zebble.Services.CssEngine.FindParentById(view, "PercentContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 12f;
            view.Css.TextAlignment = Zebble.Alignment.Left;
            // This shares its colour string with the green segment, and the right-aligned
            // ToLearnRange label shares the orange one.
            view.Css.TextColor = ((Zebble.Color)"#00d49c");
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// This is the right-aligned counterpart of KnewRange; the two differ only in alignment and
    /// colour.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #PercentContainer #ToLearnRange")]
    [Zebble.Services.CssBodyAttribute("font-size: 12px; color: #ff005c; text-align: right;")]
    class GapMapListViewGapMapWordRangeContentPercentContainerToLearnRangeCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "PercentContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 12f;
            // Right alignment together with KnewRange's left alignment places the two labels at
            // opposite ends of the PercentContainer.
            view.Css.TextAlignment = Zebble.Alignment.Right;
            view.Css.TextColor = ((Zebble.Color)"#ff005c");
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #UncoverContainer")]
    [Zebble.Services.CssBodyAttribute("margin-top: 8px;")]
    class GapMapListViewGapMapWordRangeContentUncoverContainerCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// This matches any view that has the Content, WordRange, ListView and GapMap ancestry; the
        /// UncoverContainer id is not tested here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // The top margin of 8 separates this row from the content above it inside the card.
            view.Css.Margin.Top = 8f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #UncoverContainer TextView")]
    [Zebble.Services.CssBodyAttribute("text-align: center; color: #696969; font-size: 16px;")]
    class GapMapListViewGapMapWordRangeContentUncoverContainerTextViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // This starts from UncoverContainer and then follows the Content chain; the TextView
            // type is not tested in this method.
            view = Zebble.Services.CssEngine.FindParentById(view, "UncoverContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
        {
            // The cast needs a Zebble.TextView and throws InvalidCastException for other views.
            var view = (Zebble.TextView)untypedView;
            view.Css.Font.Size = 16f;
            view.Css.TextAlignment = Zebble.Alignment.Center;
            view.Css.TextColor = ((Zebble.Color)"#696969");
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #UncoverContainer #UncoverRange")]
    [Zebble.Services.CssBodyAttribute("font-size: 24px; margin-left: 3px; margin-bottom: -4px;")]
    class GapMapListViewGapMapWordRangeContentUncoverContainerUncoverRangeCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// This uses the same UncoverContainer-first chain as the TextView rule, so the two match
        /// the same ancestry. Where both apply to one view, the size set last is the one that
        /// stays.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "UncoverContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // The size of 24 is larger than the 16 of the TextView rule above.
            view.Css.Font.Size = 24f;
            view.Css.Margin.Left = 3f;
            // The negative value is kept as written in the body, giving a bottom margin of minus
            // 4.
            view.Css.Margin.Bottom = -4f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
