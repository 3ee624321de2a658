/*
 * Style rules for the Practice slides' decision buttons, a GapMap word-range button and
 * PeekViewLearn speaker icons, each pairing a selector from Common.css with its CssBody. In every
 * rule, Matches climbs the tree from the innermost selector part to the outermost. Each lookup
 * starts from the ancestor found by the one before it, so the ancestors must nest in that order,
 * and the first missing one returns false. Where the selector's last part carries a class or
 * state, Matches tests the view itself before climbing. Apply casts the view to the selector's
 * final type and sets the Css values named in CssBody. Several rules match the same view, so their
 * settings combine.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using UI;
using UI.Modules;
using UI.Pages;
using Services = Zebble.Services;

namespace File_App.UI.Styles.Common
{
    [Services.CssSelector(@"Styles\Common.css", "GapMap ListView GapMap-WordRange #Content #DiscoveryStatusContainer PrimaryButton")]
    [Services.CssBody(@"width: 50%; height: 42px; border-radius: 12px; background: #00d49c;")]
    [System.EscapeGCop("Auto-generated")]
    class GapMapListViewGapMapWordRangeContentDiscoveryStatusContainerPrimaryButtonCssRule : Services.CssRule
    {
        /// <summary>
        /// From the button it finds an ancestor with id DiscoveryStatusContainer, then Content
        /// above that, then a GapMap.WordRange, a ListView and finally a GapMap. A button outside
        /// any one of these levels gets none of this style.
        /// </summary>
        public override bool Matches(View view)
        {
            view = Services.CssEngine.FindParentById(view, "DiscoveryStatusContainer");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "Content");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Modules.GapMap.WordRange>(view);
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<ListView>(view);
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Modules.GapMap>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Matches never checks the view's own type, so this cast is the only place a
            // non-PrimaryButton would fail.
            var view = (PrimaryButton)untypedView;
            view.Css.Height = 42;
            // 50.Percent() gives a width relative to the parent, the same as width: 50% in the CSS
            // body.
            view.Css.Width = 50.Percent();
            view.Css.Border.Radius = 12;
            view.Css.BackgroundColor = "#00d49c";
            return Task.CompletedTask;
        }
    }

    [global::Zebble.Services.CssSelector(@"Styles\Common.css", "Practice #SlidesContainer .Slid .row-decision Stack")]
    [Services.CssBody(@"padding: 10px 2px; border-radius: 10px; color: white;")]
    [global::System.EscapeGCop("Auto-generated")]
    class PracticeSlidesContainerSlidRowDecisionStackCssRule : Services.CssRule
    {
        /// <summary>
        /// The view's own classes are never tested, so every Stack under row-decision matches,
        /// including the remember, unsure and lookup stacks. Those stacks then also get their more
        /// specific rules on top of this one.
        /// </summary>
        public override bool Matches(View view)
        {
            view = Services.CssEngine.FindParentByCssClass(view, "row-decision");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByCssClass(view, "Slid");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "SlidesContainer");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(global::Zebble.View untypedView)
        {
            var view = (Stack)untypedView;
            // The CSS shorthand padding: 10px 2px reads vertical first, so top and bottom get 10
            // and left and right get 2.
            view.Css.Padding(vertical: 10, horizontal: 2);
            view.Css.Border.Radius = 10;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [global::Zebble.Services.CssSelector(@"Styles\Common.css", "Practice #SlidesContainer .Slid .row-decision Stack.remember")]
    [global::Zebble.Services.CssBody(@"margin: 0 15px; background-color: #00d49c;")]
    [global::System.EscapeGCop("Auto-generated")]
    class PracticeSlidesContainerSlidRowDecisionStackRememberCssRule : global::Zebble.Services.CssRule
    {
        public override global::System.Boolean Matches(global::Zebble.View view)
        {
            // Type and class are tested before any ancestor walk, which also makes the cast in
            // Apply safe.
            if (!(view is Stack) || !HasClass(view, "remember"))
                return false;
            view = Services.CssEngine.FindParentByCssClass(view, "row-decision");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByCssClass(view, "Slid");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "SlidesContainer");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if (view is null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            var view = (Stack)untypedView;
            // margin: 0 15px means 0 top and bottom and 15 left and right. The plain row-decision
            // Stack rule also matches this view, so its padding, radius and white text combine
            // with these values.
            view.Css.Margin(vertical: 0, horizontal: 15);
            view.Css.BackgroundColor = "#00d49c";
            return Task.CompletedTask;
        }
    }

    [global::Zebble.Services.CssSelector(@"Styles\Common.css", "Practice #SlidesContainer .Slid .row-decision Stack.unsure")]
    [global::Zebble.Services.CssBody(@"background: #F1B73C; padding: 8px 2px;")]
    [global::System.EscapeGCop("Auto-generated")]
    class PracticeSlidesContainerSlidRowDecisionStackUnsureCssRule : global::Zebble.Services.CssRule
    {
        public override global::System.Boolean Matches(global::Zebble.View view)
        {
            // Same early type and class test as the remember rule, here for the class unsure.
            if (!(view is Stack) || !HasClass(view, "unsure"))
                return false;
            view = Services.CssEngine.FindParentByCssClass(view, "row-decision");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByCssClass(view, "Slid");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "SlidesContainer");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if (view is null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            var view = (Stack)untypedView;
            // An unsure Stack also matches the plain Stack rule, which sets padding to 10 and 2.
            // Whichever rule is applied later decides the padding.
            view.Css.Padding(vertical: 8, horizontal: 2);
            view.Css.BackgroundColor = "#F1B73C";
            return Task.CompletedTask;
        }
    }

    [global::Zebble.Services.CssSelector(@"Styles\Common.css", "Practice #SlidesContainer .Slid .row-decision Stack.unsure:tomorrow")]
    [global::Zebble.Services.CssBody(@"background: #0385b6;")]
    [global::System.EscapeGCop("Auto-generated")]
    class PracticeSlidesContainerSlidRowDecisionStackUnsureTomorrowCssRule : global::Zebble.Services.CssRule
    {
        public override global::System.Boolean Matches(global::Zebble.View view)
        {
            // A third test reads the pseudo state, so the rule fires only while PseudoCssState
            // holds the whole word tomorrow, on top of the Stack type and the unsure class.
            if (!(view is Stack) || !HasClass(view, "unsure") || !view.PseudoCssState.ContainsWholeWord("tomorrow", true))
                return false;
            view = Services.CssEngine.FindParentByCssClass(view, "row-decision");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByCssClass(view, "Slid");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "SlidesContainer");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if (view is null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            var view = (Stack)untypedView;
            // Only the background is set. A view that matches here also matches the plain unsure
            // rule, which sets #F1B73C, so the colour shown depends on which of the two is applied
            // last.
            view.Css.BackgroundColor = "#0385b6";
            return Task.CompletedTask;
        }
    }

    [global::Zebble.Services.CssSelector(@"Styles\Common.css", "Practice #SlidesContainer .Slid .row-decision Stack.lookup")]
    [global::Zebble.Services.CssBody(@"margin: 0 15px; background-color: #ff005c;")]
    [global::System.EscapeGCop("Auto-generated")]
    class PracticeSlidesContainerSlidRowDecisionStackLookupCssRule : global::Zebble.Services.CssRule
    {
        public override global::System.Boolean Matches(global::Zebble.View view)
        {
            // Same early type and class test as the remember and unsure rules, here for the class
            // lookup.
            if (!(view is Stack) || !HasClass(view, "lookup"))
                return false;
            view = Services.CssEngine.FindParentByCssClass(view, "row-decision");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByCssClass(view, "Slid");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "SlidesContainer");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if (view is null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            var view = (Stack)untypedView;
            // These are the same margins as the remember rule. Only the background colour tells
            // the two apart.
            view.Css.Margin(vertical: 0, horizontal: 15);
            view.Css.BackgroundColor = "#ff005c";
            return Task.CompletedTask;
        }
    }

    [global::Zebble.Services.CssSelector(@"Styles\Common.css", "Practice #SlidesContainer .Slid .row-decision TextView")]
    [global::Zebble.Services.CssBody(@"color: white; height: calc(""Container"");")]
    [global::System.EscapeGCop("Auto-generated")]
    class PracticeSlidesContainerSlidRowDecisionTextViewCssRule : global::Zebble.Services.CssRule
    {
        /// <summary>
        /// Nothing about the view itself is checked here, so any descendant of row-decision passes.
        /// Apply then casts it to TextView.
        /// </summary>
        public override global::System.Boolean Matches(global::Zebble.View view)
        {
            view = Services.CssEngine.FindParentByCssClass(view, "row-decision");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByCssClass(view, "Slid");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "SlidesContainer");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if (view is null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            var view = (TextView)untypedView;
            // The container auto strategy, written as calc("Container") in the CSS body, sizes the
            // height from the container rather than a pixel value.
            view.Css.Height = Length.AutoStartegy.Container;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [global::Zebble.Services.CssSelector(@"Styles\Common.css", "Practice #SlidesContainer .Slid .last-remembered")]
    [global::Zebble.Services.CssBody(@"color: #ACACAC; font-size: 15px; padding: 5px; margin-bottom: 7px;")]
    [global::System.EscapeGCop("Auto-generated")]
    class PracticeSlidesContainerSlidLastRememberedCssRule : global::Zebble.Services.CssRule
    {
        /// <summary>
        /// Only the Slid, SlidesContainer and Practice ancestors are required. No class on the view
        /// itself is tested.
        /// </summary>
        public override global::System.Boolean Matches(global::Zebble.View view)
        {
            view = Services.CssEngine.FindParentByCssClass(view, "Slid");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "SlidesContainer");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Apply works on the plain View with no cast, so any view type that Matches accepts can be
        /// styled.
        /// </summary>
        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.Font.Size = 15;
            // Padding(5) sets all four sides to 5, like padding: 5px.
            view.Css.Padding(5);
            view.Css.Margin.Bottom = 7;
            view.Css.TextColor = "#ACACAC";
            return Task.CompletedTask;
        }
    }

    [global::Zebble.Services.CssSelector(@"Styles\Common.css", "PeekViewLearn #Panel Carousel PeekViewLearn-SlideTemplate SpeakerIcon")]
    [global::Zebble.Services.CssBody(@"width: 30px; height: 30px; margin-left: 10px; margin-bottom: 10px;")]
    [global::System.EscapeGCop("Auto-generated")]
    class PeekViewLearnPanelCarouselPeekViewLearnSlideTemplateSpeakerIconCssRule : global::Zebble.Services.CssRule
    {
        /// <summary>
        /// The chain runs SlideTemplate, then the Carousel plugin, then id Panel, then the
        /// PeekViewLearn page. The SpeakerIcon part of the selector is enforced only by the cast in
        /// Apply.
        /// </summary>
        public override global::System.Boolean Matches(global::Zebble.View view)
        {
            view = Services.CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn.SlideTemplate>(view);
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::Zebble.Plugin.Carousel>(view);
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "Panel");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view is null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            var view = (SpeakerIcon)untypedView;
            view.Css.Height = 30;
            view.Css.Width = 30;
            view.Css.Margin.Left = 10;
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }
    }

    [global::Zebble.Services.CssSelector(@"Styles\Common.css", ".dark-mode PeekViewLearn #ModalPanelWrapper #Panel #HeaderRow SpeakerIcon")]
    [global::Zebble.Services.CssBody(@"OffImage: url(""Images/Icons/speaker-white.png"");")]
    [global::System.EscapeGCop("Auto-generated")]
    class DarkModePeekViewLearnModalPanelWrapperPanelHeaderRowSpeakerIconCssRule : global::Zebble.Services.CssRule
    {
        /// <summary>
        /// HeaderRow, Panel and ModalPanelWrapper are found first, then the PeekViewLearn page. The
        /// last test needs a dark-mode class on some view above that page, so the white icon
        /// appears only while that class is set higher up.
        /// </summary>
        public override global::System.Boolean Matches(global::Zebble.View view)
        {
            view = Services.CssEngine.FindParentById(view, "HeaderRow");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "Panel");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Pages.PeekViewLearn>(view);
            if (view is null) return false;
            view = Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            var view = (SpeakerIcon)untypedView;
            // Only the off-state image is replaced. Sizes and margins set by other rules stay as
            // they are.
            view.OffImage = "Images/Icons/speaker-white.png";
            return Task.CompletedTask;
        }
    }

    [Services.CssSelector(@"Styles\Common.css", "Practice #SlidesContainer .Slid .row-decision TextView")]
    [Services.CssBody(@"font-family: ""SFProText-Semibold.otf#SF Pro Text""; font-weight: bold;")]
    [global::System.EscapeGCop("Auto-generated")]
    class PracticeSlidesContainerSlidRowDecisionTextView_1CssRule : global::Zebble.Services.CssRule
    {
        /// <summary>
        /// The selector and ancestor chain are the same as the earlier TextView rule, and both
        /// rules match the same views. That rule sets height and colour, while this one sets only
        /// the font.
        /// </summary>
        public override global::System.Boolean Matches(global::Zebble.View view)
        {
            view = Services.CssEngine.FindParentByCssClass(view, "row-decision");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByCssClass(view, "Slid");
            if (view is null) return false;
            view = Services.CssEngine.FindParentById(view, "SlidesContainer");
            if (view is null) return false;
            view = Services.CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if (view is null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            var view = (TextView)untypedView;
            // The value joins a font file and a family name with #, copied from the CSS
            // font-family value.
            view.Css.Font.Name = @"SFProText-Semibold.otf#SF Pro Text";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }
}
