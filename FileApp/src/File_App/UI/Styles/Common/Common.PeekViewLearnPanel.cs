/*
 * Styles the panel of the PeekViewLearn page: the translation and example link inside each
 * carousel slide, and the bottom buttons with their active state and per-button colours. Slide
 * rules walk up through a SlideTemplate, then a Carousel above it, then a view with Id Panel, then
 * the PeekViewLearn page. Button rules walk from BottomButtons to Panel to the page. Each lookup
 * starts from the previous result, so the ancestors must nest in that order. Apply methods copy
 * the CssBody declarations into typed Css properties and complete synchronously.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate #Translation")]
    [CssBody(body: "text-align: left; margin: 15px 15px 15px 0; color: #ff005c;")]
    class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplateTranslationCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // SlideTemplate is the type nested inside PeekViewLearn that the selector writes as
            // PeekViewLearn-SlideTemplate.
            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn.SlideTemplate>(view);
            if (view == null) return false;

            view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
            if (view == null) return false;

            // The search for Panel starts from the Carousel, not from the original view, so Panel
            // must enclose the carousel.
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The shorthand margin 15px 15px 15px 0 maps to top 15, right 15, bottom 15 and left
            // 0.
            view.Css.Margin(all: null, left: 0f, right: 15f, top: 15f, bottom: 15f);
            view.Css.TextAlignment = Alignment.Left;
            // The hex string is converted to a Color by an explicit cast.
            view.Css.TextColor = (Color)"#ff005c";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate #ExampleLink")]
    [CssBody(body: "color: white; margin-top: 15px; color: #52becc; text-align: right; width: calc(\"Content\");")]
    class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplateExampleLinkCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn.SlideTemplate>(view);
            if (view == null) return false;

            view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
            if (view == null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The value width: calc("Content") sizes the link to its content.
            view.Css.Width = Zebble.Length.AutoStartegy.Content;
            view.Css.Margin.Top = 15f;
            // Both colour declarations from the CSS body are applied in order. The later #52becc
            // overwrites white, so the text ends up #52becc.
            view.Css.TextColor = Colors.White;
            view.Css.TextColor = (Color)"#52becc";
            view.Css.TextAlignment = Alignment.Right;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"PeekViewLearn #Panel #BottomButtons SpannableTextView")]
    [CssBody(body: "vertical-align: middle; height: 50px; color: white; border-radius: 12px; background-position: top; text-align: center;")]
    class PeekViewLearnPanelBottomButtonsSpannableTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // No view-type test is made here, even though the selector names SpannableTextView.
            // Acceptance depends only on the BottomButtons, Panel and PeekViewLearn ancestry.
            view = CssEngine.FindParentById(view, "BottomButtons");
            if (view == null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast requires a SpannableTextView, so any other view type that passes Matches
            // throws InvalidCastException here.
            var view = (Zebble.SpannableTextView)untypedView;

            view.Css.Height = 50f;
            // The CSS pair vertical-align middle and text-align center both become
            // Alignment.Middle, which is set again further down with the same value.
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextColor = Colors.White;

            view.Css.Border.Radius = 12f;
            // The value background-position: top maps to TopMiddle, so a background image sits
            // centred along the top edge.
            view.Css.BackgroundImageAlignment = Alignment.TopMiddle;
            view.Css.TextAlignment = Alignment.Middle;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"PeekViewLearn #Panel #BottomButtons SpannableTextView:active")]
    [CssBody(body: "background-image: url(\"images/icons/selected-caret-down.png\"); background-position: top;")]
    class PeekViewLearnPanelBottomButtonsSpannableTextViewActiveCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The :active pseudo-class is tested through PseudoCssState, which must contain the
            // whole word active. Views of other types are rejected before the ancestor walk.
            if (!(view is Zebble.SpannableTextView) || !view.PseudoCssState.ContainsWholeWord("active", true))
                return false;

            view = CssEngine.FindParentById(view, "BottomButtons");
            if (view == null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (Zebble.SpannableTextView)untypedView;

            view.Css.BackgroundImageAlignment = Alignment.TopMiddle;
            // The image path is given in relative form, as in the CSS url().
            view.Css.BackgroundImagePath = "images/icons/selected-caret-down.png";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"PeekViewLearn #Panel #BottomButtons #AlreadyKnew")]
    [CssBody(body: "background-color: #00d49c;")]
    class PeekViewLearnPanelBottomButtonsAlreadyKnewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Matches uses the same BottomButtons, Panel and PeekViewLearn ancestry test as the
            // button rule above.
            view = CssEngine.FindParentById(view, "BottomButtons");
            if (view == null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = (Color)"#00d49c";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @"PeekViewLearn #Panel #BottomButtons #ShouldLearn")]
    [CssBody(body: "margin-right: 15px; background-color: #ff005c;")]
    class PeekViewLearnPanelBottomButtonsShouldLearnCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "BottomButtons");
            if (view == null) return false;

            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Only the right margin is set; the other three margins are not touched by this rule.
            view.Css.Margin.Right = 15f;
            view.Css.BackgroundColor = (Color)"#ff005c";

            return Task.CompletedTask;
        }
    }

}
