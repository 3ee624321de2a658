/*
 * Styles views that sit inside WordsList, NewsView or any ancestor with the small-screen CSS
 * class, using one CssRule subclass per selector, with the CSS form of each rule kept in its
 * attributes. Each rule does its work in two steps. Matches walks up the view tree to confirm the
 * ancestor part of its selector. Apply then writes the body's values onto the view's Css object or
 * onto typed view properties. Matches checks ancestors from right to left and, except in the
 * :active rule, never tests the element part of the selector, so the casts in Apply take the
 * element type as a precondition; every Apply completes synchronously.
 */
#pragma warning disable

namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Plugin;
    using Zebble.Services;
    using global::UI;
    using global::UI.Pages;
    using global::UI.Modules;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "WordsList #FixedContainer #SearchInput")]
    [CssBody("background-color: white;")]
    class WordsListFixedContainerSearchInputCssRule : CssRule
    {
        /// <summary>
        /// Finds the nearest FixedContainer ancestor, then searches upward from that ancestor, not
        /// from the view, for a WordsList, so WordsList must enclose FixedContainer. If either
        /// lookup comes back null, the rule does not match.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "FixedContainer");
            if (view is null) return false;
            view = CssEngine.FindParentByType<WordsList>(view);
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Sets only the white background; the selector's SearchInput id is not checked in Matches.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:119", "WordsList #TopButtons")]
    [CssBody("width: 100%; height: 60px; margin: 0; background: Transparent; padding-left: 10px;")]
    class WordsListTopButtonsCssRule : CssRule
    {
        /// <summary>
        /// The only condition is a WordsList somewhere above the view; the TopButtons id named in
        /// the selector is not compared here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<WordsList>(view);
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// The fixed height of 60 matches the slide height in the carousel rule below, so the
        /// slides fill this bar; margin 0 is applied to every side through the single-argument
        /// Margin call.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 60;
            view.Css.Width = Length.Percent(100);
            view.Css.Padding.Left = 10;
            view.Css.Margin(0);
            view.Css.BackgroundColor = Colors.Transparent;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "WordsList #TopButtons Carousel")]
    [CssBody("padding-right: 0; SlideWidth: 75px;")]
    class WordsListTopButtonsCarouselCssRule : CssRule
    {
        /// <summary>
        /// Walks up to the nearest TopButtons ancestor, then upward from it to a WordsList; both
        /// must exist in that nesting order.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "TopButtons");
            if (view is null) return false;
            view = CssEngine.FindParentByType<WordsList>(view);
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// The cast is needed because SlideWidth is a Carousel property rather than a Css one; the
        /// body's SlideWidth entry is this custom property, set here to 75.
        /// </summary>
        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Carousel)untypedView);
            view.Css.Padding.Right = 0;
            view.SlideWidth = 75;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "WordsList #TopButtons Carousel Carousel-Slide")]
    [CssBody("height: 60px;")]
    class WordsListTopButtonsCarouselCarouselSlideCssRule : CssRule
    {
        /// <summary>
        /// Checks a three-level chain, with each search starting where the previous one stopped.
        /// For example, Slide inside Carousel inside TopButtons inside WordsList matches, but a
        /// slide whose carousel sits above TopButtons fails at the second step.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Carousel>(view);
            if (view is null) return false;
            view = CssEngine.FindParentById(view, "TopButtons");
            if (view is null) return false;
            view = CssEngine.FindParentByType<WordsList>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Assumes the matched view is a Carousel.Slide, since Matches only checked its
            // ancestors.
            var view = ((Carousel.Slide)untypedView);
            view.Css.Height = 60;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:121", "WordsList #TopButtons TextView")]
    [CssBody("font-size: 12px; line-height: 12px; color: #191919; text-align: center; vertical-align: middle; margin-top: 2px; height: 50px; margin: 5px; background: #FFFFFF;")]
    class WordsListTopButtonsTextViewCssRule : CssRule
    {
        /// <summary>
        /// Uses the same ancestor chain as the carousel rule, TopButtons and then WordsList above
        /// it, with no check that the view is a TextView.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "TopButtons");
            if (view is null) return false;
            view = CssEngine.FindParentByType<WordsList>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast gives access to LineHeight, which lives on TextView and not on the Css
            // object.
            var view = ((TextView)untypedView);
            view.Css.Height = 50;
            view.Css.Font.Size = 12;
            view.Css.Margin.Top = 2;
            view.Css.Margin(5);
            // The line height equals the font size of 12, so each text line takes exactly 12 units
            // inside the 50-high button.
            view.LineHeight = 12;
            view.Css.TextColor = "#191919";
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            view.Css.BackgroundColor = "#FFFFFF";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "WordsList #TopButtons TextView:active")]
    [CssBody("background: #8349A9; color: #fff;")]
    class WordsListTopButtonsTextViewActiveCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // This is the only rule here that tests the element itself. It requires a TextView
            // whose PseudoCssState contains active as a whole word, not as a substring. These
            // cheap checks run before the ancestor walk, so views that are not active return
            // early.
            if (!(view is TextView) || !view.PseudoCssState.ContainsWholeWord("active")) return false;
            view = CssEngine.FindParentById(view, "TopButtons");
            if (view is null) return false;
            view = CssEngine.FindParentByType<WordsList>(view);
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Gives a purple background with white text to an active button inside TopButtons in a
        /// WordsList.
        /// </summary>
        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((TextView)untypedView);
            view.Css.BackgroundColor = "#8349A9";
            view.Css.TextColor = "#fff";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "WordsList ListView:lazy-loaded ListViewItem")]
    [CssBody("padding: 0; border: 0; height: 85px; width: 100%;")]
    class WordsListListViewLazyLoadedListViewItemCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A :lazy-loaded ListView cannot be found with FindParentByType alone, because its
            // pseudo-state must be checked as well. This loop therefore starts at the view's
            // parent, so the view itself is never tested, and climbs one parent at a time.
            // Reaching the root without a hit returns false. A ListView without lazy-loaded is
            // skipped and the climb goes on, so an outer lazy-loaded ListView still matches.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
                else view = view.parent;
            }
            // The WordsList search starts from the lazy-loaded ListView that was found, so the
            // WordsList must enclose that list.
            view = CssEngine.FindParentByType<WordsList>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Assumes the view is a ListViewItem, since the loop above checked only ancestors.
            var view = ((ListViewItem)untypedView);
            // The fixed item height of 85 and full width give each row a uniform size; padding and
            // border are reset to zero.
            view.Css.Height = 85;
            view.Css.Width = Length.Percent(100);
            view.Css.Padding(0, 0, 0, 0, 0, 0, 0);
            view.Css.Border = 0;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:123", "WordsList ListView:lazy-loaded ListViewItem .primary")]
    [CssBody("font-size: 16px; text-align: left; margin-top: 10px;")]
    class WordsListListViewLazyLoadedListViewItemPrimaryCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // First finds the enclosing ListViewItem, then starts the lazy-loaded climb from that
            // item's parent; the primary class itself is not compared.
            view = CssEngine.FindParentByType<ListViewItem>(view);
            if (view is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
                else view = view.parent;
            }
            view = CssEngine.FindParentByType<WordsList>(view);
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Sets font size 16, top margin 10 and left alignment for the primary text inside a
        /// lazy-loaded row.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 16;
            view.Css.Margin.Top = 10;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "WordsList ListView:lazy-loaded ListViewItem #Status")]
    [CssBody("text-align: left; font-size: 12px; color: #737373; z-index: 100000;")]
    class WordsListListViewLazyLoadedListViewItemStatusCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Uses the same chain as the primary rule, ListViewItem and then a lazy-loaded
            // ListView and WordsList above it; the Status id is not checked.
            view = CssEngine.FindParentByType<ListViewItem>(view);
            if (view is null) return false;
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded")) break;
                else view = view.parent;
            }
            view = CssEngine.FindParentByType<WordsList>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 12;
            view.Css.TextAlignment = Alignment.Left;
            view.Css.TextColor = "#737373";
            // The very large z-index comes straight from the CSS body and is meant to stack the
            // status text above the other views in the row.
            view.Css.ZIndex = 100000;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "#AddButton")]
    [CssBody("width: calc(\"Content\"); height: 100%; color: #fff; padding-right: 10px; text-align: right;")]
    class AddButtonCssRule : CssRule
    {
        /// <summary>
        /// Returns true for every view, because the selector has no ancestor part to walk.
        /// </summary>
        public override bool Matches(Zebble.View _) => true;

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = Length.Percent(100);
            // The calc("Content") width becomes the content auto-size strategy, so the button is
            // as wide as its content, while its height fills 100% of the container.
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.Padding.Right = 10;
            view.Css.TextColor = "#fff";
            view.Css.TextAlignment = Alignment.Right;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:125", "NewsView .ExampleNewsLogo")]
    [CssBody("height: 35px; width: 100px; margin-bottom: 7px;")]
    class NewsViewExampleNewsLogoCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Needs only a NewsView ancestor; the ExampleNewsLogo class is not compared.
            view = CssEngine.FindParentByType<NewsView>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Gives the logo a fixed size of 100 by 35 with a bottom margin of 7.
            view.Css.Height = 35;
            view.Css.Width = 100;
            view.Css.Margin.Bottom = 7;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "NewsView .ExampleNewsName")]
    [CssBody("font-family: 'Poppins'; font-weight: 600; font-weight: bold; font-size: 16px; color: #3A1251; text-align: center; width: calc(\"content\"); margin-bottom: 5px;")]
    class NewsViewExampleNewsNameCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Needs only a NewsView ancestor; the ExampleNewsName class is not compared.
            view = CssEngine.FindParentByType<NewsView>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The calc("content") width becomes the content auto-size strategy, so the name is as
            // wide as its text.
            view.Css.Width = Length.AutoStrategy.Content;
            // The quoted font-family value is set as the plain font name Poppins.
            view.Css.Font.Name = "Poppins";
            view.Css.Font.Bold = false;
            view.Css.Font.Bold = true;
            view.Css.Font.Size = 16;
            view.Css.Margin.Bottom = 5;
            view.Css.TextColor = "#3A1251";
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "NewsView .NewsPhoto")]
    [CssBody("width: 100%; height: calc(\"view.Parent.ActualHeight * 0.5\"); margin-bottom: 5px; position: relative;")]
    class NewsViewNewsPhotoCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Needs only a NewsView ancestor; the NewsPhoto class is not compared.
            view = CssEngine.FindParentByType<NewsView>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The height is a binding over a lambda, not a fixed number. The lambda reads
            // view.Parent when it runs and halves its ActualHeight, so a parent 400 high gives a
            // photo 200 high.
            view.Css.Height = new Length.BindingLengthRequest(() => view.Parent.ActualHeight * 0.5);
            view.Css.Width = Length.Percent(100);
            view.Css.Margin.Bottom = 5;
            // The relative position is expressed as Absolute set to false.
            view.Css.Absolute = false;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:127", "NewsView .NewsDetials")]
    [CssBody("height: calc(\"content\"); width: calc(\"content\"); background-color: transparent; margin-bottom: 23px; margin-top: 25px;")]
    class NewsViewNewsDetialsCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Needs only a NewsView ancestor; the NewsDetials class is not compared.
            view = CssEngine.FindParentByType<NewsView>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Both dimensions size to their content, and the margins set the gap above and below,
            // 25 on top and 23 underneath.
            view.Css.Height = Length.AutoStrategy.Content;
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.Margin.Bottom = 23;
            view.Css.Margin.Top = 25;
            view.Css.BackgroundColor = Colors.Transparent;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "NewsView .NewsContainer")]
    [CssBody("position: relative; background-color: white; height: calc(\"content\"); width: 90%;")]
    class NewsViewNewsContainerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Needs only a NewsView ancestor; the NewsContainer class is not compared.
            view = CssEngine.FindParentByType<NewsView>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = Length.AutoStrategy.Content;
            // The container takes 90% of the available width and grows in height with its content.
            view.Css.Width = Length.Percent(90);
            view.Css.Absolute = false;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "NewsView .NewsScroller")]
    [CssBody("height: calc(\"content\"); background-color: transparent;")]
    class NewsViewNewsScrollerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Needs only a NewsView ancestor; the NewsScroller class is not compared.
            view = CssEngine.FindParentByType<NewsView>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The height sizes to content and the background stays transparent.
            view.Css.Height = Length.AutoStrategy.Content;
            view.Css.BackgroundColor = Colors.Transparent;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:134", "NewsView .ReportButton")]
    [CssBody("position: absolute;")]
    class NewsViewReportButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Needs only a NewsView ancestor; the ReportButton class is not compared.
            view = CssEngine.FindParentByType<NewsView>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The absolute position is the only property set, taking the report button out of
            // normal flow.
            view.Css.Absolute = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "NewsView #PageContainer")]
    [CssBody("height: calc(\"Content\"); padding: 0 0 10px 0;")]
    class NewsViewPageContainerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Needs only a NewsView ancestor; the PageContainer id is not compared.
            view = CssEngine.FindParentByType<NewsView>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = Length.AutoStrategy.Content;
            // The last four arguments follow the CSS top, right, bottom, left order of "0 0 10px
            // 0", so only the bottom gets 10.
            view.Css.Padding(null, null, null, 0, 0, 10, 0);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", ".small-screen TextView")]
    [CssBody("font-size: 13px;")]
    class SmallScreenTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Matches any view with an ancestor that has the CSS class small-screen.
            view = CssEngine.FindParentByCssClass(view, "small-screen");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Assumes a TextView, since Matches did not check the view's type.
            var view = ((TextView)untypedView);
            view.Css.Font.Size = 13;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:136", ".small-screen Container")]
    [CssBody("padding: 15px; margin: 10px 10px 0 10px;")]
    class SmallScreenContainerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Needs only a small-screen ancestor; the view's type is not tested before the
            // Container cast in Apply.
            view = CssEngine.FindParentByCssClass(view, "small-screen");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = ((Container)untypedView);
            view.Css.Padding(15);
            // The last four arguments follow the CSS margin "10px 10px 0 10px", giving top 10,
            // right 10, bottom 0 and left 10.
            view.Css.Margin(null, null, null, 10, 10, 0, 10);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", ".small-screen Container .title")]
    [CssBody("font-size: 18pt;")]
    class SmallScreenContainerTitleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Finds the enclosing Container first, then searches upward from it for the
            // small-screen class; the title class on the view is not compared.
            view = CssEngine.FindParentByType<Container>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "small-screen");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = untypedView;
            // The 18pt value from the body is set as the plain number 18.
            view.Css.Font.Size = 18;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", ".small-screen .title")]
    [CssBody("font-size: 16pt;")]
    class SmallScreenTitleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Needs only a small-screen ancestor; the title class is not compared.
            view = CssEngine.FindParentByCssClass(view, "small-screen");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = untypedView;
            // The 16pt value from the body is set as the plain number 16.
            view.Css.Font.Size = 16;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:137", ".small-screen BaseModal Carousel")]
    [CssBody("margin-top: 0; margin-bottom: 10px;")]
    class SmallScreenBaseModalCarouselCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A BaseModal must enclose the view, and a small-screen ancestor must enclose that
            // modal.
            view = CssEngine.FindParentByType<BaseModal>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "small-screen");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Assumes the view is a Carousel; only the top and bottom margins change, to 0 and 10.
            var view = ((Carousel)untypedView);
            view.Css.Margin.Top = 0;
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", ".small-screen Guide TextView")]
    [CssBody("font-size: 20px;")]
    class SmallScreenGuideTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A Guide must enclose the view, with a small-screen ancestor above that Guide.
            view = CssEngine.FindParentByType<Guide>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "small-screen");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Assumes a TextView. The size of 20 is larger than the general small-screen TextView
            // size of 13.
            var view = ((TextView)untypedView);
            view.Css.Font.Size = 20;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", ".small-screen Guide #Pointer")]
    [CssBody("height: 40px;")]
    class SmallScreenGuidePointerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Uses the same Guide and small-screen chain as the rule above; the Pointer id is not
            // compared.
            view = CssEngine.FindParentByType<Guide>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "small-screen");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = untypedView;
            // Sets only the pointer's height, to 40.
            view.Css.Height = 40;
            return Task.CompletedTask;
        }
    }
}
