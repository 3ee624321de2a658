/*
 * Holds the style rules for the scrolling body of the ExploreHome page. Each rule pairs a selector
 * and CSS body with a Matches ancestry test and an Apply that writes the same declarations as
 * typed Css properties. Every Matches walks upward in the same order: it finds a Body view,
 * requires that view's immediate parent to have Id BodyScroller, and then requires an ExploreHome
 * ancestor above that. The first rule starts from the view's own parent instead of searching for
 * Body. Apply methods return Task.CompletedTask, so styling is synchronous.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"ExploreHome #BodyScroller > #Body")]
    [CssBody(body: "padding: 0 14px; font-family: \"SF Pro Text\";")]
    class ExploreHomeBodyScrollerBodyCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The child combinator in BodyScroller > Body is checked on the immediate parent only,
            // so a BodyScroller further up does not count.
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;

            // The page check searches upward from BodyScroller, so ExploreHome may sit any number
            // of levels above it.
            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Name = "SF Pro Text";
            // The shorthand padding: 0 14px maps to 14 on the left and right and 0 on the top and
            // bottom.
            view.Css.Padding(all: null, horizontal: 14f, vertical: 0f);

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"ExploreHome #BodyScroller > #Body TextView")]
    [CssBody(body: "text-align: center;")]
    class ExploreHomeBodyScrollerBodyTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Descendant rules first locate the Body view among the ancestors through
            // FindParentById, and then repeat the BodyScroller and ExploreHome checks from there.
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;

            view = view.parent;
            if (view == null) return false;
            // Body must be a direct child of BodyScroller, matching the > in the selector; a null
            // parent or any other Id rejects the view.
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast requires a TextView. Matches checks ancestry only, so any other view type
            // throws InvalidCastException here.
            var view = (Zebble.TextView)untypedView;
            view.Css.TextAlignment = Alignment.Middle;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"ExploreHome #BodyScroller > #Body .header-row")]
    [CssBody(body: "margin: 0px; padding-top: 25px; padding-bottom: 6px; margin-top: 10px;")]
    class ExploreHomeBodyScrollerBodyHeaderRowCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;

            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Padding.Top = 25f;
            view.Css.Padding.Bottom = 6f;
            // Margin(all: 0) first resets all four sides. The Top assignment must come after it,
            // or the reset would overwrite the 10.
            view.Css.Margin(all: 0f);
            view.Css.Margin.Top = 10f;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"ExploreHome #BodyScroller > #Body .header-title")]
    [CssBody(body: "font-size: 18pt; text-align: left; vertical-align: bottom; margin-left: 0px;")]
    class ExploreHomeBodyScrollerBodyHeaderTitleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;

            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 18f;
            view.Css.Margin.Left = 0f;
            // The CSS pair text-align left and vertical-align bottom combines into the single
            // value BottomLeft. The repeated assignment on the next line leaves the same value.
            view.Css.TextAlignment = Alignment.BottomLeft;
            view.Css.TextAlignment = Alignment.BottomLeft;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"ExploreHome #BodyScroller > #Body .header-desc")]
    [CssBody(body: "text-align: right; vertical-align: middle; width: calc(\"Content\"); padding: 5px 0;")]
    class ExploreHomeBodyScrollerBodyHeaderDescCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;

            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The value width: calc("Content") becomes the Content auto strategy, which sizes the
            // width to the view's content instead of a fixed length.
            view.Css.Width = Zebble.Length.AutoStartegy.Content;
            view.Css.Padding(all: null, horizontal: 0f, vertical: 5f);
            // The CSS pair text-align right and vertical-align middle is expressed as
            // Alignment.Right. The second, identical assignment changes nothing.
            view.Css.TextAlignment = Alignment.Right;
            view.Css.TextAlignment = Alignment.Right;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"ExploreHome #BodyScroller > #Body .round-box")]
    [CssBody(body: "padding: 15px 0; margin: 0px;")]
    class ExploreHomeBodyScrollerBodyRoundBoxCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;

            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The shorthand padding: 15px 0 maps to 15 on the top and bottom and 0 on the left and
            // right.
            view.Css.Padding(all: null, horizontal: 0f, vertical: 15f);
            view.Css.Margin(all: 0f);

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"ExploreHome #BodyScroller > #Body Stack.discover-main-row")]
    [CssBody(body: "height: 85px; ClipChildren: calc(\"false\");")]
    class ExploreHomeBodyScrollerBodyStackDiscoverMainRowCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Type and class are tested before any ancestor walk, so a view that is not a Stack
            // carrying the discover-main-row class is rejected at once.
            if (!(view is Zebble.Stack) || !HasClass(view, "discover-main-row"))
                return false;

            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;

            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast holds for any view accepted by Matches, which already required a Stack.
            var view = (Zebble.Stack)untypedView;

            view.Css.Height = 85f;
            // Setting ClipChildren to false lets child views draw beyond the bounds of the
            // 85-pixel row.
            view.ClipChildren = false;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"ExploreHome #BodyScroller > #Body .icon")]
    [CssBody(body: "width: 100%; background-size: contain; background-position: center; padding: 0px; height: 60px;")]
    class ExploreHomeBodyScrollerBodyIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;

            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;

            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The value background-size: contain maps to Stretch.Fit, which scales the image to
            // fit inside the view.
            view.Css.BackgroundImageStretch = Stretch.Fit;
            view.Css.Height = 60f;
            // The width of 100% is built with the Percent extension on the integer 100.
            view.Css.Width = 100.Percent();
            view.Css.Padding(all: 0f);
            // The value background-position: center maps to Alignment.Middle.
            view.Css.BackgroundImageAlignment = Alignment.Middle;

            return Task.CompletedTask;
        }
    }

}
