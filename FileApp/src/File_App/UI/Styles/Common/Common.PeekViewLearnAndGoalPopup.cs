/*
 * Styles two popup pages, GoalPopup and PeekViewLearn, with one CssRule subclass per stylesheet
 * selector. Each class carries its selector and declaration text in attributes and sets the same
 * declarations in code. Matches walks up the view tree, starting with the selector part nearest
 * the view and ending at the page type, and returns false at the first ancestor it cannot find.
 * Apply then writes the declared values onto the view's Css and returns a Task. Apply does no
 * checks of its own, so it relies on being run only for views that Matches accepted. The rules
 * share no state; each reads only the view it is handed and, in two cases, that view's parent.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Zebble.Plugin;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "GoalPopup #CloseButton"), Zebble.Services.CssBodyAttribute(
@"position: absolute; width: 20px; height: 20px; z-index: 100; left: calc(""view.Parent.Width, view.Width, ( pw, w ) => (pw - w) - 15""); top: 15px;"), EscapeGCop("Auto-generated")]
    internal class GoalPopupCloseButtonCssRule : CssRule
    {
        /// <summary>
        /// Only the GoalPopup ancestor is tested here; the CloseButton id from the selector is not
        /// checked in this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // The view parameter is reused to hold the ancestor found, so a null result means the
            // view is not inside a GoalPopup.
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 20;
            view.Css.Width = 20;
            view.Css.Absolute = true;
            view.Css.ZIndex = 100;
            // The lambda receives the parent's width and the button's own width. For a 300 px
            // parent and a 20 px button, X = 300 - 20 - 15 = 265, so the button's right edge sits
            // 15 px in from the parent's right edge, matching the 15 px top offset below.
            view.Css.X = new Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, w) => pw - w - 15);
            // Together with the X binding above, this gives equal 15 px insets from the top and
            // right edges.
            view.Css.Y = 15;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "GoalPopup #Body"), Zebble.Services.CssBodyAttribute(
@"border-radius: 10px; padding: 15px; background: #F6FCFC;"), EscapeGCop("Auto-generated")]
    internal class GoalPopupBodyCssRule : CssRule
    {
        /// <summary>
        /// Only a GoalPopup ancestor is required; the Body id itself is not tested in this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // A single-argument Padding sets all four sides to 15, matching the one-value padding
            // shorthand.
            view.Css.Padding(15);
            view.Css.Border.Radius = 10;
            view.Css.BackgroundColor = "#F6FCFC";
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "GoalPopup #Body .title"), Zebble.Services.CssBodyAttribute(
@"color: #ff005c; text-align: center; margin-bottom: 10px;"), EscapeGCop("Auto-generated")]
    internal class GoalPopupBodyTitleCssRule : CssRule
    {
        /// <summary>
        /// Two-step ancestor walk: first a view with id Body, then a GoalPopup above that Body. A
        /// Body outside a GoalPopup, or a GoalPopup child not inside Body, returns false.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // The search for GoalPopup below starts from the Body view found here, not from the
            // original view.
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Margin.Bottom = 10;
            view.Css.TextColor = "#ff005c";
            // The stylesheet's text-align center is expressed as Alignment.Middle.
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "GoalPopup #Body .subtitle"), Zebble.Services.CssBodyAttribute(
@"text-align: center;"), EscapeGCop("Auto-generated")]
    internal class GoalPopupBodySubtitleCssRule : CssRule
    {
        /// <summary>
        /// Same Body-then-GoalPopup walk as the title rule; the subtitle class itself is not tested
        /// here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "GoalPopup #Body #ProgressContainer"), Zebble.Services.CssBodyAttribute(
@"height: 283px; border-radius: 10px; background: white; margin-top: 20px; margin-bottom: 10px; padding: 5px 25px 20px 25px;"), EscapeGCop("Auto-generated")]
    internal class GoalPopupBodyProgressContainerCssRule : CssRule
    {
        /// <summary>
        /// Requires a Body ancestor inside a GoalPopup; the ProgressContainer id is not checked in
        /// this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // A fixed 283 px height, so the white container does not grow or shrink with its
            // content.
            view.Css.Height = 283;
            // Expands the four-value shorthand "5px 25px 20px 25px", which runs top, right,
            // bottom, left: 5 top, 25 right, 20 bottom, 25 left.
            view.Css.Padding(top: 5, right: 25, bottom: 20, left: 25);
            view.Css.Margin.Top = 20;
            view.Css.Margin.Bottom = 10;
            view.Css.Border.Radius = 10;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "GoalPopup #Body #ProgressContainer MyProgress .btn-progress"), Zebble.Services.CssBodyAttribute(
@"padding-left: 0px; padding-right: 0px;"), EscapeGCop("Auto-generated")]
    internal class GoalPopupBodyProgressContainerMyProgressBtnProgressCssRule : CssRule
    {
        /// <summary>
        /// Four nested ancestors are required, each search starting from the view the previous
        /// search returned: MyProgress, then ProgressContainer, then Body, then GoalPopup. A
        /// MyProgress module placed anywhere else gets no match.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.MyProgress>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ProgressContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Only the horizontal padding is zeroed; top and bottom padding keep whatever other
            // rules set.
            view.Css.Padding.Left = 0;
            view.Css.Padding.Right = 0;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "GoalPopup #Body #GoalImage"), Zebble.Services.CssBodyAttribute(
@"width: 50px; height: 50px; margin-left: -5px;"), EscapeGCop("Auto-generated")]
    internal class GoalPopupBodyGoalImageCssRule : CssRule
    {
        /// <summary>
        /// Same Body-then-GoalPopup walk; the GoalImage id is not checked in this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 50;
            view.Css.Width = 50;
            // A negative left margin shifts the 50 px image 5 px further left than Body's padding
            // alone would place it.
            view.Css.Margin.Left = -5;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "GoalPopup #Body #GoalTitle"), Zebble.Services.CssBodyAttribute(
@"font-size: 18px; color: #F1B73C; margin-top: 13px;"), EscapeGCop("Auto-generated")]
    internal class GoalPopupBodyGoalTitleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Gold 18 px text with a 13 px top margin to separate the goal title from the image
            // above it in the layout.
            view.Css.Font.Size = 18;
            view.Css.Margin.Top = 13;
            view.Css.TextColor = "#F1B73C";
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "GoalPopup #Body #GoalDesc"), Zebble.Services.CssBodyAttribute(
@"color: #121212; margin-top: 3px; margin-right: 2px;"), EscapeGCop("Auto-generated")]
    internal class GoalPopupBodyGoalDescCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // A 3 px top and 2 px right margin, with near-black text.
            view.Css.Margin.Top = 3;
            view.Css.Margin.Right = 2;
            view.Css.TextColor = "#121212";
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "GoalPopup #Body PrimaryButton"), Zebble.Services.CssBodyAttribute(
@"width: 35%; background: white; border: 1px solid; border-color: #F1B73C; color: #121212; border-radius: 10px; font-weight: normal; margin-top: 0; padding: 2px 0;"), EscapeGCop("Auto-generated")]
    internal class GoalPopupBodyPrimaryButtonCssRule : CssRule
    {
        /// <summary>
        /// Only Body and GoalPopup ancestors are tested; the view's PrimaryButton type is not
        /// checked in this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalPopup>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast throws InvalidCastException if Apply receives a view that is not a
            // Zebble.PrimaryButton.
            var view = (Zebble.PrimaryButton)untypedView;
            // 35.Percent() is a relative length, so the button takes 35 percent of the width it is
            // laid out in rather than a fixed size.
            view.Css.Width = 35.Percent();
            // Bold false expresses font-weight normal.
            view.Css.Font.Bold = false;
            // The shorthand "padding: 2px 0" lists the vertical value first, so vertical is 2 and
            // horizontal is 0.
            view.Css.Padding(horizontal: 0, vertical: 2);
            view.Css.Margin.Top = 0;
            view.Css.BackgroundColor = Colors.White;
            // Keep this line ahead of the Border.Color and Border.Radius lines below, which set
            // members of the Border that exists after this assignment.
            view.Css.Border = 1;
            view.Css.Border.Color = "#F1B73C";
            view.Css.TextColor = "#121212";
            view.Css.Border.Radius = 10;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel #ModalPanelWrapper"), Zebble.Services.CssBodyAttribute(
@"padding: 10px;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelModalPanelWrapperCssRule : CssRule
    {
        /// <summary>
        /// Requires a Panel ancestor inside a PeekViewLearn page; the ModalPanelWrapper id is not
        /// checked in this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // Every PeekViewLearn rule starts its walk at Panel or nearer the view and ends at the
            // page type, so views outside Panel are never styled by these rules.
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Padding(10);
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel #Header"), Zebble.Services.CssBodyAttribute(
@"padding-bottom: 20px; margin-bottom: 10px;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelHeaderCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Header spacing combines 20 px of inner bottom padding with 10 px of outer bottom
            // margin.
            view.Css.Padding.Bottom = 20;
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel #WordRank"), Zebble.Services.CssBodyAttribute(
@"color: white; text-align: left; opacity: 0.8;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelWordRankCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Left;
            // An opacity of 0.8f draws the white rank text at 80 percent opacity.
            view.Css.Opacity = 0.8f;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel #Offensive"), Zebble.Services.CssBodyAttribute(
@"background: #ff005c; color: white; padding: 8px; margin: 10px; text-align: center; border-radius: 10px; display: none;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelOffensiveCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Declared async because display none maps to the awaited IgnoredAsync call. Every other
        /// Apply here returns Task.CompletedTask synchronously.
        /// </summary>
        public override async Task Apply(Zebble.View view)
        {
            // Padding(8) and Margin(10) each set all four sides.
            view.Css.Padding(8);
            view.Css.Margin(10);
            // Uses the same pink value as the GoalPopup title text.
            view.Css.BackgroundColor = "#ff005c";
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.Border.Radius = 10;
            // IgnoredAsync(true) stands for display none. It runs last, after the colours, spacing
            // and radius are already set.
            await view.Css.IgnoredAsync(true);
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel Carousel"), Zebble.Services.CssBodyAttribute(
@"SlideWidth: calc(""view.Parent.ActualWidth - 20""); margin-top: 3px;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelCarouselCssRule : CssRule
    {
        /// <summary>
        /// Requires a Panel inside a PeekViewLearn; the Carousel type is not checked here, so
        /// Apply's cast depends on the matched view being a Carousel.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast throws InvalidCastException for any view that is not a
            // Zebble.Plugin.Carousel.
            var view = (Zebble.Plugin.Carousel)untypedView;
            view.Css.Margin.Top = 3;
            // Read once from the parent's ActualWidth when the rule is applied, so it is not bound
            // the way the close button's X is. For a 360 px parent the slide width becomes 340.
            view.SlideWidth = view.Parent.ActualWidth - 20;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel Carousel Carousel-Slide"), Zebble.Services.CssBodyAttribute(
@"height: calc(""Container""); padding-right: 7px; padding-left: 3px;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelCarouselCarouselSlideCssRule : CssRule
    {
        /// <summary>
        /// The walk goes from the view up to a Carousel, then to Panel, then to PeekViewLearn, each
        /// search starting from the ancestor found before it.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;
            return true;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate"), Zebble.Services.CssBodyAttribute(
@"height: 100%;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplateCssRule : CssRule
    {
        /// <summary>
        /// Same Carousel, Panel and PeekViewLearn chain as the slide rule above; the SlideTemplate
        /// type is not checked here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Panel");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast requires the view to be the PeekViewLearn.SlideTemplate nested type, and
            // throws InvalidCastException for any other view.
            var view = (global::UI.Pages.PeekViewLearn.SlideTemplate)untypedView;
            // Fills the full height of its container.
            view.Css.Height = 100.Percent();
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate .Slide"), Zebble.Services.CssBodyAttribute(
@"height: 100%; border-radius: 10px; padding: 15px; background-color: white;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplateSlideCssRule : CssRule
    {
        /// <summary>
        /// The deepest walk in this set, with four ancestors in order: SlideTemplate, Carousel,
        /// Panel, then PeekViewLearn. The Slide class on the view itself is not tested here.
        /// </summary>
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
            // Each slide card fills its template's height, with 15 px padding on all sides,
            // rounded corners and a white background.
            view.Css.Height = 100.Percent();
            view.Css.Padding(15);
            view.Css.Border.Radius = 10;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate .usage-type"), Zebble.Services.CssBodyAttribute(
@"color: #52becc; margin-bottom: 7px; margin-top: 5px; font-size: 16px;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplateUsageTypeCssRule : CssRule
    {
        /// <summary>
        /// Same four-ancestor walk as the Slide rule; every rule for content inside a slide
        /// template repeats it.
        /// </summary>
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
            // 16 px teal text, with 5 px above and 7 px below.
            view.Css.Font.Size = 16;
            view.Css.Margin.Bottom = 7;
            view.Css.Margin.Top = 5;
            view.Css.TextColor = "#52becc";
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate .phrase"), Zebble.Services.CssBodyAttribute(
@"font-size: 17px; margin-bottom: 10px;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplatePhraseCssRule : CssRule
    {
        /// <summary>
        /// Same SlideTemplate, Carousel, Panel, PeekViewLearn walk; the phrase class is not tested
        /// here.
        /// </summary>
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
            // A 17 px font with a 10 px bottom margin to space the phrase from the content that
            // follows it.
            view.Css.Font.Size = 17;
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate .meaning"), Zebble.Services.CssBodyAttribute(
@"margin-top: 5px;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplateMeaningCssRule : CssRule
    {
        /// <summary>
        /// Same four-ancestor walk as the other slide-content rules.
        /// </summary>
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
            // Only a 5 px top margin is set; every other property is left to other rules.
            view.Css.Margin.Top = 5;
            return Task.CompletedTask;
        }
    }

    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", "PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate .example"), Zebble.Services.CssBodyAttribute(
@"margin-top: 15px; color: #ACACAC;"), EscapeGCop("Auto-generated")]
    internal class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplateExampleCssRule : CssRule
    {
        /// <summary>
        /// Same four-ancestor walk; the example class is not tested in this method.
        /// </summary>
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
            // A 15 px top gap with grey text sets the example off from the lines above it.
            view.Css.Margin.Top = 15;
            view.Css.TextColor = "#ACACAC";
            return Task.CompletedTask;
        }
    }
}
