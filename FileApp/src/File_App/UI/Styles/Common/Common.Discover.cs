/*
 * Applies Discover-page and loading-card styles to Zebble views through a set of CssRule classes,
 * one per stylesheet selector. Each rule's Matches decides whether a view fits by walking up its
 * ancestors, starting from the innermost part of the selector and moving outward. Each search
 * starts from the ancestor that the previous search found, so the ancestors must appear in the
 * selector's nesting order. Apply then writes the declared values onto view.Css and returns a
 * completed task, because no step awaits anything. The rules share no state, and more than one
 * rule can match the same view, as the two AnimatableRankText rules show, each setting different
 * properties.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Device;
    using Zebble.Services;

    /// <summary>
    /// Colours the image area of a loading card that sits under a dark-mode ancestor. The
    /// CssSelector and CssBody attributes hold the source selector and declarations that Matches
    /// and Apply carry out by hand.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:2", ".dark-mode LoadingSubjectLikeCard #ImageView")]
    [CssBody("margin: 8px; border-radius: 2px; background-color: #2C2C2C;")]
    class DarkModeLoadingSubjectLikeCardImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Finds the enclosing LoadingSubjectLikeCard first, then looks for the dark-mode class
            // above that card. A dark-mode class on a view inside the card therefore does not
            // count.
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) { return false; }
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View view)
        {
            // The single value in margin: 8px becomes one Margin(8) call, which sets all four
            // sides to 8.
            view.Css.Margin(8);
            view.Css.BorderRadius = 2;
            view.Css.BackgroundColor = "#2C2C2C";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives the same styling as the dark-mode rule above, but the page's dark pseudo-state
    /// triggers it instead of a CSS class. With both rules in place, either switch produces the
    /// dark look.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:2", "Page:dark LoadingSubjectLikeCard #ImageView")]
    [CssBody("margin: 8px; border-radius: 2px; background-color: #2C2C2C;")]
    class PageDarkLoadingSubjectLikeCardImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) { return false; }
            // The walk begins at the card's parent, so the card itself is never tested as the
            // page.
            view = view.parent;
            while (true)
            {
                if (view == null) { return false; }
                // Only a Page counts, and its pseudo-state must hold dark as a whole,
                // case-sensitive word: "active dark" passes, while "Dark" does not. Reaching null
                // at the root without finding such a page means no match.
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) { break; }
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin(8);
            view.Css.BorderRadius = 2;
            view.Css.BackgroundColor = "#2C2C2C";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Colours the subtitle text inside a loading card under a dark-mode class. This rule and the
    /// next three differ only in the text id (Title or Subtitle) and in what triggers dark mode (a
    /// CSS class or the page state).
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:2", ".dark-mode LoadingSubjectLikeCard #Titles TextView#Subtitle")]
    [CssBody("background-color: #2C2C2C;")]
    class DarkModeLoadingSubjectLikeCardTitlesTextViewSubtitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The cheap type and id checks on the view itself run before any ancestor search, so
            // most views are rejected without walking the tree.
            if (view is not TextView) return false;
            if (view.Id != "Subtitle") return false;

            // Ancestors must appear in the order Titles, then the card, then dark-mode, which is
            // the selector read from right to left.
            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) { return false; }
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // This cast cannot fail, because Matches has already required a TextView.
            var view = (TextView)untypedView;
            view.Css.BackgroundColor = "#2C2C2C";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The Title counterpart of the subtitle rule above, with the same ancestor chain and colour.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:2", ".dark-mode LoadingSubjectLikeCard #Titles TextView#Title")]
    [CssBody("background-color: #2C2C2C;")]
    class DarkModeLoadingSubjectLikeCardTitlesTextViewTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (view is not TextView) return false;
            if (view.Id != "Title") return false;

            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) { return false; }
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.BackgroundColor = "#2C2C2C";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state variant for the subtitle. It runs the same checks as the class-based rule up to
    /// the card, then uses the page walk from the image rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:2", "Page:dark LoadingSubjectLikeCard #Titles TextView#Subtitle")]
    [CssBody("background-color: #2C2C2C;")]
    class PageDarkLoadingSubjectLikeCardTitlesTextViewSubtitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (view is not TextView) return false;
            if (view.Id != "Subtitle") return false;

            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) { return false; }
            // As in the image rule, the search for the dark page starts above the card rather than
            // at it.
            view = view.parent;
            while (true)
            {
                if (view == null) { return false; }
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) { break; }
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.BackgroundColor = "#2C2C2C";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state variant for the title, otherwise identical to the subtitle rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:2", "Page:dark LoadingSubjectLikeCard #Titles TextView#Title")]
    [CssBody("background-color: #2C2C2C;")]
    class PageDarkLoadingSubjectLikeCardTitlesTextViewTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (view is not TextView) return false;
            if (view.Id != "Title") return false;

            view = CssEngine.FindParentById(view, "Titles");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Modules.LoadingSubjectLikeCard>(view);
            if (view == null) { return false; }
            view = view.parent;
            while (true)
            {
                if (view == null) { return false; }
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) { break; }
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.BackgroundColor = "#2C2C2C";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles views carrying card-badge. Matches adds no condition and returns true for whatever
    /// view it is given, so every view passed to this rule gets the badge sizing.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:2", ".card-badge")]
    [CssBody("border-bottom-left-radius: 5px; border-bottom-right-radius: 5px; vertical-align: bottom; text-align: center; height: 18px; font-size: 12px; color: #fff; width: 70px;")]
    class CardBadgeCssRule : CssRule
    {
        public override bool Matches(View view) { return true; }

        public override Task Apply(View view)
        {
            // Sets a fixed 70 x 18 box with 12 px text.
            view.Css.Height = 18;
            view.Css.Width = 70;
            view.Css.Font.Size = 12;
            // Only the two bottom corners are rounded.
            view.Css.BorderRadius.BottomLeft = 5;
            view.Css.BorderRadius.BottomRight = 5;
            // The CSS pair vertical-align: bottom and text-align: center combine into the single
            // value Alignment.BottomCenter.
            view.Css.TextAlignment = Alignment.BottomCenter;
            view.Css.TextAlignment = Alignment.BottomCenter;
            view.Css.TextColor = "#fff";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives AnimatableRankText the same badge look as card-badge, limited to the Discover page
    /// body. Its positioning comes from the separate _1 rule further down.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:2", "Discover #BodyScroller #Body #AnimatableRankText")]
    [CssBody("border-bottom-left-radius: 5px; border-bottom-right-radius: 5px; vertical-align: bottom; text-align: center; height: 18px; font-size: 12px; color: #fff; width: 70px;")]
    class DiscoverBodyScrollerBodyAnimatableRankTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Searches for Body, then BodyScroller, then the Discover page, which is the selector
            // read from its innermost part outward.
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 18;
            view.Css.Width = 70;
            view.Css.Font.Size = 12;
            view.Css.BorderRadius.BottomLeft = 5;
            view.Css.BorderRadius.BottomRight = 5;
            view.Css.TextAlignment = Alignment.BottomCenter;
            view.Css.TextAlignment = Alignment.BottomCenter;
            view.Css.TextColor = "#fff";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles the pill-shaped range button on the Discover page. Matches requires only a Discover
    /// ancestor.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:4", "Discover #RangeButton")]
    [CssBody("color: #fff; background: #2A3247; padding: 0px 10px; height: 32px; width: calc(\"Content\"); margin-top: 12px; text-align: center; vertical-align: middle; border-radius: 7px; font-size: 12px;")]
    class DiscoverRangeButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 32;
            // calc("Content") maps to the Content auto strategy, so the width follows the text
            // plus the 10 px horizontal padding rather than a fixed size.
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.Font.Size = 12;
            // padding: 0px 10px sets 0 at the top and bottom and 10 on the left and right.
            view.Css.Padding(vertical: 0, horizontal: 10);
            view.Css.Margin.Top = 12;
            view.Css.TextColor = "#fff";
            view.Css.BackgroundColor = "#2A3247";
            // The CSS pair vertical-align: middle and text-align: center combine into
            // Alignment.Middle.
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.BorderRadius = 7;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Makes the Discover body take the full height of its container, with 10 px of padding at the
    /// top and bottom.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:2", "Discover #BodyScroller #Body")]
    [CssBody("height: 100%; padding: 10px 0;")]
    class DiscoverBodyScrollerBodyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View view)
        {
            // The value 100 is converted to a percentage length, so the height tracks the
            // container rather than a fixed pixel value.
            view.Css.Height = ((float)100).Percent();
            view.Css.Padding(vertical: 10, horizontal: 0);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles the rank label on a knowledge map slide with dark text on a transparent background.
    /// The :active rule below swaps these colours.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Blank.scss:6", "Discover #BodyScroller #Body DiscoverKnowledgeMapSlide #RankTxt")]
    [CssBody("color: #3A1251; background: transparent; font-size: 13px; text-align: center; height: 25px;")]
    class DiscoverBodyScrollerBodyDiscoverKnowledgeMapSlideRankTxtCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The slide must itself sit inside Body, BodyScroller and Discover, in that order.
            view = CssEngine.FindParentByType<global::UI.Modules.DiscoverKnowledgeMapSlide>(view);
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 25;
            view.Css.Font.Size = 13;
            view.Css.TextColor = "#3A1251";
            view.Css.BackgroundColor = Colors.Transparent;
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Changes only the colours of RankTxt while the label is active. Size, font and alignment
    /// still come from the base RankTxt rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "Discover #BodyScroller #Body DiscoverKnowledgeMapSlide #RankTxt:active")]
    [CssBody("color: #fff; background: #3A1251;")]
    class DiscoverBodyScrollerBodyDiscoverKnowledgeMapSlideRankTxtActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Unlike the base rule, this one checks the view's own id. It also requires active as
            // a whole, case-sensitive word in the pseudo-state before it walks the ancestors.
            if (view.Id != "RankTxt") return false;
            if (!view.PseudoCssState.ContainsWholeWord("active", caseSensitive: true)) return false;

            view = CssEngine.FindParentByType<global::UI.Modules.DiscoverKnowledgeMapSlide>(view);
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#fff";
            view.Css.BackgroundColor = "#3A1251";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizes the knowledge map image on Discover slides relative to its own width.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:47", "Discover #BodyScroller #Body DiscoverKnowledgeMapSlide #KnowledgeMapImage")]
    [CssBody("height: calc(\"view.Width, x=>x*.16f\");")]
    class DiscoverBodyScrollerBodyDiscoverKnowledgeMapSlideKnowledgeMapImageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.DiscoverKnowledgeMapSlide>(view);
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View view)
        {
            // Binds the height to 16 percent of the view's own width; for example, a width of 300
            // gives a height of 48. The binding keeps this ratio when the width changes.
            view.Css.Height = view.Width.Binding(x => x * .16f);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Pulls the words carousel 15 px past each side of the body and adds 10 px above it, using
    /// negative left and right margins.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "Discover #BodyScroller #Body WordsDiscoverCarousel")]
    [CssBody("margin: 10px -15px 0 -15px;")]
    class DiscoverBodyScrollerBodyWordsDiscoverCarouselCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast expects a WordsDiscoverCarousel. Matches checks only ancestors, so Apply
            // depends on receiving a view of that type, and any other type throws
            // InvalidCastException.
            var view = (global::UI.Modules.WordsDiscoverCarousel)untypedView;
            view.Css.Margin(top: 10, right: -15, bottom: 0, left: -15);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives SlidesContainer the carousel's full height. The slide and word-slide rules below
    /// repeat the same binding one level down each, so the height passes from the carousel through
    /// the container and the slide to each word slide.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", "Discover #BodyScroller #Body WordsDiscoverCarousel #SlidesContainer")]
    [CssBody("height: calc(\"view.Parent.Height,pw=>pw\");")]
    class DiscoverBodyScrollerBodyWordsDiscoverCarouselSlidesContainerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.WordsDiscoverCarousel>(view);
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View view)
        {
            // The lambda pw => pw copies the parent height unchanged. Using a binding instead of a
            // single read lets the height follow later changes to the parent.
            view.Css.Height = view.Parent.Height.Binding(pw => pw);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Makes each carousel slide inside SlidesContainer match its parent's height, the middle link
    /// in the chain of height bindings.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/NavBarPage.scss:2", "Discover #BodyScroller #Body WordsDiscoverCarousel #SlidesContainer Carousel-Slide")]
    [CssBody("height: calc(\"view.Parent.Height,pw=>pw\");")]
    class DiscoverBodyScrollerBodyWordsDiscoverCarouselSlidesContainerCarouselSlideCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Modules.WordsDiscoverCarousel>(view);
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Carousel-Slide in the selector names Zebble's Carousel.Slide type, which is the type
            // this cast expects.
            var view = (Zebble.Plugin.Carousel.Slide)untypedView;
            view.Css.Height = view.Parent.Height.Binding(pw => pw);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizes each word slide to fill its carousel slide, with a small horizontal inset.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/NavBarPage.scss:2", "Discover #BodyScroller #Body WordsDiscoverCarousel #SlidesContainer Carousel-Slide DiscoverWordSlide")]
    [CssBody("padding: 0 5px; height: calc(\"view.Parent.Height,pw=>pw\");")]
    class DiscoverBodyScrollerBodyWordsDiscoverCarouselSlidesContainerCarouselSlideDiscoverWordSlideCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The search starts with the Slide type and then the SlidesContainer id above it. A
            // word slide therefore matches only when a Slide lies between it and SlidesContainer.
            view = CssEngine.FindParentByType<Zebble.Plugin.Carousel.Slide>(view);
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Modules.WordsDiscoverCarousel>(view);
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (global::UI.Modules.DiscoverWordSlide)untypedView;
            view.Css.Height = view.Parent.Height.Binding(pw => pw);
            // padding: 0 5px adds 5 px on the left and right inside each word slide and none at
            // the top or bottom.
            view.Css.Padding(vertical: 0, horizontal: 5);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A second rule for the AnimatableRankText selector, marked with the _1 suffix. It adds only
    /// positioning, so together the two rules give the badge look and an overlay position.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "Discover #BodyScroller #Body #AnimatableRankText")]
    [CssBody("position: absolute; z-index: 1;")]
    class DiscoverBodyScrollerBodyAnimatableRankText_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) { return false; }
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) { return false; }
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) { return false; }

            return true;
        }

        public override Task Apply(View view)
        {
            // Absolute positioning takes the label out of the normal layout flow, and z-index 1
            // draws it above siblings with a lower z-index.
            view.Css.Absolute = true;
            view.Css.ZIndex = 1;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives row headers in a subjects preview extra top spacing and a larger font. Matches
    /// requires only a SubjectsPreview ancestor.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/NavBarPage.scss:4", "SubjectsPreview #RowHeader")]
    [CssBody("margin-top: 15px; padding-left: 5px; font-size: 16px;")]
    class SubjectsPreviewRowHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SubjectsPreview>(view);
            if (view == null) { return false; } 

            return true;
        }

        public override Task Apply(View view)
        {
            // margin-top separates each header from the content above it, while padding-left
            // indents the text by 5 px inside its own box.
            view.Css.Font.Size = 16;
            view.Css.Padding.Left = 5;
            view.Css.Margin.Top = 15;
            return Task.CompletedTask;
        }
    }
}
