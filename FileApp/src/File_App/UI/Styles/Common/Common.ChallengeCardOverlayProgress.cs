/*
 * Style rules for the overlay on a ChallengeCard. Each class is a CssRule with two methods.
 * Matches climbs from a view through its ancestors to decide whether the view sits inside the
 * selector's chain of ids under a ChallengeCard, and Apply writes the declared values onto the
 * view's Css. The rules share no state and read only the view passed in. They cover the continue
 * button and its texts, opacity for the overlay's children and for the overlay when it has the
 * shown class, layout of the progress container and its steps, and colours and icons keyed on a
 * correct or wrong class on the progress container.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// The selector attribute records the stylesheet location and selector, and the body attribute
    /// records the declaration text; Apply below performs the same declarations in code.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:8", "ChallengeCard #OverlayContainer #ContinueRow #ContinueButton #ButtonMore")]
    [Zebble.Services.CssBodyAttribute("background: #33AFC8 url(\"Images/icons/white/chevron-down.png\") center; width: 30px; height: calc(\"view.Parent.ActualHeight\"); padding: 11px 5px; margin: -5px 0; border-top-right-radius: 5px; border-bottom-right-radius: 5px;")]
    internal class ChallengeCardOverlayContainerContinueRowContinueButtonButtonMoreCssRule : CssRule
    {
        /// <summary>
        /// The ancestor lookups are chained: each FindParentById starts from the view found by the
        /// previous lookup, so ContinueButton must sit inside ContinueRow, which must sit inside
        /// OverlayContainer, inside a ChallengeCard. Any lookup that yields null ends the match
        /// with false. No test is made on the view's own id or type here.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "ContinueButton"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentById(parent, "ContinueRow"); if (parent1 == null) return false; ; { var parent2 = CssEngine.FindParentById(parent1, "OverlayContainer"); if (parent2 == null) return false; ; { var parent3 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent2); if (parent3 == null) return false; } } } }
            // Reached only when all four lookups found a view, for example a view nested
            // ContinueButton, ContinueRow, OverlayContainer, ChallengeCard from the inside out.
            return true;
        }

        /// <summary>
        /// The attribute only silences an analyser message about the parameter. It has no effect at
        /// run time.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // The height is a binding, not a fixed number, so it follows the parent's ActualHeight
            // as that changes. This carries out the calc on the parent's height from the declared
            // body. Reading view.Parent inside the lambda means the value is taken when the
            // binding is evaluated, not when Apply runs.
            view.Css.Height = new BindingLengthRequest(() => view.Parent.ActualHeight);
            // The width is fixed at 30. With the 5 of left and right padding set next, 20 of the
            // width is left for content.
            view.Css.Width = 30;
            // Padding is 11 on top and bottom and 5 on left and right, the order of the declared
            // shorthand "11px 5px" swapped into named arguments.
            view.Css.Padding(leftRight: 5, topBottom: 11);
            // The negative top and bottom margin pulls the view 5 beyond its slot on each side
            // vertically. The horizontal margin is 0.
            view.Css.Margin(topBottom: -5, leftRight: 0);
            // The colour and the image path are passed in one call, mirroring the background
            // shorthand that gives both; the body positions the image at center.
            view.Background("#33AFC8", "Images/icons/white/chevron-down.png");
            // Only the right-hand corners are rounded, by 5 each; the left corners keep their
            // default.
            view.Css.BorderRadius.TopRight = 5f;
            view.Css.BorderRadius.BottomRight = 5f;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Text colour for the continue button's text views. Its Matches uses the same four-level
    /// ancestor chain as the rule above.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:8", "ChallengeCard #OverlayContainer #ContinueRow #ContinueButton TextView")]
    [Zebble.Services.CssBodyAttribute("color: white;")]
    internal class ChallengeCardOverlayContainerContinueRowContinueButtonTextViewCssRule : CssRule
    {
        /// <summary>
        /// Same chain as the ButtonMore rule: ContinueButton, then ContinueRow, then
        /// OverlayContainer, then a ChallengeCard, each found starting from the one before. A null
        /// at any step gives false.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "ContinueButton"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentById(parent, "ContinueRow"); if (parent1 == null) return false; ; { var parent2 = CssEngine.FindParentById(parent1, "OverlayContainer"); if (parent2 == null) return false; ; { var parent3 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent2); if (parent3 == null) return false; } } } }
            return true;
        }

        /// <summary>
        /// Apply takes the view untyped because the base signature does, then narrows it to set the
        /// text colour.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View untypedView)
        {
            // The cast is needed to reach the TextView-specific styling. It is a direct cast, so a
            // view of another type would throw here rather than be skipped.
            var view = (TextView)untypedView;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Sizing for the TextView whose id is DismissButton inside the continue button.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #ContinueRow #ContinueButton TextView#DismissButton")]
    [Zebble.Services.CssBodyAttribute("font-size: 16px; height: 22px; margin-top: 2px;")]
    internal class ChallengeCardOverlayContainerContinueRowContinueButtonTextViewDismissButtonCssRule : CssRule
    {
        /// <summary>
        /// The cheap checks on the view itself run first, so the ancestor walk below is done only
        /// for a TextView with the id DismissButton. For example, a TextView with id ReviewText
        /// returns false at once.
        /// </summary>
        public override bool Matches(View view)
        {
            if (view is not TextView || view.Id != "DismissButton") return false;
            { var parent = CssEngine.FindParentById(view, "ContinueButton"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentById(parent, "ContinueRow"); if (parent1 == null) return false; ; { var parent2 = CssEngine.FindParentById(parent1, "OverlayContainer"); if (parent2 == null) return false; ; { var parent3 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent2); if (parent3 == null) return false; } } } }
            return true;
        }

        /// <summary>
        /// Sets only height, font size and top margin. Other properties are left to whatever other
        /// matching rules or defaults provide.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View untypedView)
        {
            // The cast agrees with the TextView test at the top of Matches.
            var view = (TextView)untypedView;
            view.Css.Height = 22;
            view.Css.Font.Size = 16f;
            // A top margin of 2 shifts the 22-high label down slightly within the button.
            view.Css.Margin.Top = 2;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Sizing and fading for the TextView whose id is ReviewText, the smaller text in the continue
    /// button.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:11", "ChallengeCard #OverlayContainer #ContinueRow #ContinueButton TextView#ReviewText")]
    [Zebble.Services.CssBodyAttribute("opacity: 0.8; height: 14px; font-size: 9px; margin-top: -3px;")]
    internal class ChallengeCardOverlayContainerContinueRowContinueButtonTextViewReviewTextCssRule : CssRule
    {
        /// <summary>
        /// As with DismissButton, the type and id are tested before any ancestor lookup, and a
        /// mismatch returns false without walking the tree.
        /// </summary>
        public override bool Matches(View view)
        {
            if (view is not TextView || view.Id != "ReviewText") return false;
            { var parent = CssEngine.FindParentById(view, "ContinueButton"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentById(parent, "ContinueRow"); if (parent1 == null) return false; ; { var parent2 = CssEngine.FindParentById(parent1, "OverlayContainer"); if (parent2 == null) return false; ; { var parent3 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent2); if (parent3 == null) return false; } } } }
            return true;
        }

        /// <summary>
        /// Four properties are set from the body: height, font size, top margin and opacity.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            // A height of 14 with a 9 font leaves 5 of vertical room around the glyphs.
            view.Css.Height = 14;
            view.Css.Font.Size = 9f;
            // The negative top margin of 3 draws this text up toward the view above it.
            view.Css.Margin.Top = -3;
            // Opacity 0.8 makes this text partly transparent relative to the other button text.
            view.Css.Opacity = 0.8f;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Starts the progress container hidden with opacity 0. Another rule with the same selector
    /// further down sets its margin, and the two touch different properties.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:13", "ChallengeCard #OverlayContainer #ProgressContainer")]
    [Zebble.Services.CssBodyAttribute("opacity: 0;")]
    internal class ChallengeCardOverlayContainerProgressContainerCssRule : CssRule
    {
        /// <summary>
        /// Two-level chain: an OverlayContainer found from the view, then a ChallengeCard found
        /// from that container. The view's own id is not tested.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Opacity 0 hides the view visually. Nothing in this rule changes its size or
            // visibility flag.
            view.Css.Opacity = 0f;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// One of a group of rules that all set opacity 0 on a child of the overlay. They differ only
    /// in the selector recorded in their attributes.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:13", "ChallengeCard #OverlayContainer #ContinueRow")]
    [Zebble.Services.CssBodyAttribute("opacity: 0;")]
    internal class ChallengeCardOverlayContainerContinueRow_1CssRule : CssRule
    {
        /// <summary>
        /// Same two-level chain as the progress container rule: OverlayContainer, then a
        /// ChallengeCard above it.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Opacity 0, as for the other overlay children in this group.
            view.Css.Opacity = 0f;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Zero opacity for the phonetic text inside the overlay.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:13", "ChallengeCard #OverlayContainer #WordPhonetic")]
    [Zebble.Services.CssBodyAttribute("opacity: 0;")]
    internal class ChallengeCardOverlayContainerWordPhoneticCssRule : CssRule
    {
        /// <summary>
        /// Match succeeds for any view with an OverlayContainer ancestor that itself has a
        /// ChallengeCard above it.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Opacity 0, the same value the other overlay children get.
            view.Css.Opacity = 0f;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Zero opacity for the definition text inside the overlay.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:13", "ChallengeCard #OverlayContainer #DefinitionText")]
    [Zebble.Services.CssBodyAttribute("opacity: 0;")]
    internal class ChallengeCardOverlayContainerDefinitionTextCssRule : CssRule
    {
        /// <summary>
        /// Uses the same OverlayContainer then ChallengeCard chain as the other opacity rules,
        /// returning false at the first missing ancestor.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Opacity 0, the same value the other overlay children get.
            view.Css.Opacity = 0f;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Zero opacity for the meaning count inside the overlay.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:13", "ChallengeCard #OverlayContainer #MeaningCount")]
    [Zebble.Services.CssBodyAttribute("opacity: 0;")]
    internal class ChallengeCardOverlayContainerMeaningCountCssRule : CssRule
    {
        /// <summary>
        /// Match requires an OverlayContainer above the view and a ChallengeCard above that
        /// container.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Opacity 0, the same value the other overlay children get.
            view.Css.Opacity = 0f;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Makes the overlay container itself visible and raises it when it carries the shown class.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:14", "ChallengeCard #OverlayContainer.shown")]
    [Zebble.Services.CssBodyAttribute("opacity: 1; z-index: 2;")]
    internal class ChallengeCardOverlayContainerShownCssRule : CssRule
    {
        /// <summary>
        /// Unlike the child rules, this one tests the view itself: its id must be OverlayContainer
        /// and it must have the class shown. For example, an OverlayContainer without shown returns
        /// false before any ancestor is looked up.
        /// </summary>
        public override bool Matches(View view)
        {
            // Both conditions are grouped inside the negation, so failing either one returns
            // false.
            if (!(view.Id == "OverlayContainer" && HasClass(view, "shown"))) return false;
            { var parent = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view); if (parent == null) return false; }
            return true;
        }

        /// <summary>
        /// Opacity and z-index are set together, so a shown overlay is both visible and given a
        /// stacking order of 2.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Opacity 1 makes the container fully opaque.
            view.Css.Opacity = 1f;
            // The z-index of 2 gives the container a stacking order above views with lower values.
            view.Css.ZIndex = 2;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Margin for the progress container, sharing its selector with the opacity rule above.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #ProgressContainer")]
    [Zebble.Services.CssBodyAttribute("margin: 10px 20px;")]
    internal class ChallengeCardOverlayContainerProgressContainer_1CssRule : CssRule
    {
        /// <summary>
        /// Same OverlayContainer then ChallengeCard chain as the other overlay-child rules.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Margin is 10 on top and bottom and 20 on left and right, from the declared "10px
            // 20px".
            view.Css.Margin(topBottom: 10, leftRight: 20);
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Vertical padding for the content row inside the progress container.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:17", "ChallengeCard #OverlayContainer #ProgressContainer #ContentRow")]
    [Zebble.Services.CssBodyAttribute("padding: 10px 0;")]
    internal class ChallengeCardOverlayContainerProgressContainerContentRowCssRule : CssRule
    {
        /// <summary>
        /// Three-level chain: ProgressContainer from the view, then OverlayContainer from that,
        /// then a ChallengeCard from that. A null at any level returns false.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "ProgressContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentById(parent, "OverlayContainer"); if (parent1 == null) return false; ; { var parent2 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent1); if (parent2 == null) return false; } } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Padding is 10 above and below and none at the sides.
            view.Css.Padding(topBottom: 10, leftRight: 0);
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Font size and left alignment for the phonetic text inside the progress container.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:17", "ChallengeCard #OverlayContainer #ProgressContainer #Phonetic")]
    [Zebble.Services.CssBodyAttribute("font-size: 13px; text-align: left;")]
    internal class ChallengeCardOverlayContainerProgressContainerPhoneticCssRule : CssRule
    {
        /// <summary>
        /// Uses the same ProgressContainer, OverlayContainer, ChallengeCard chain as the content
        /// row rule.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "ProgressContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentById(parent, "OverlayContainer"); if (parent1 == null) return false; ; { var parent2 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent1); if (parent2 == null) return false; } } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Font size 13 and left-aligned text. Colour is left to the correct and wrong rules
            // further down.
            view.Css.Font.Size = 13f;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Right padding for the steps view in the progress container.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #ProgressContainer #Steps")]
    [Zebble.Services.CssBodyAttribute("padding-right: 2px;")]
    internal class ChallengeCardOverlayContainerProgressContainerStepsCssRule : CssRule
    {
        /// <summary>
        /// Requires ProgressContainer, then OverlayContainer, then a ChallengeCard, in that nesting
        /// order.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "ProgressContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentById(parent, "OverlayContainer"); if (parent1 == null) return false; ; { var parent2 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent1); if (parent2 == null) return false; } } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Only the right padding is set, to 2. The other sides keep their values.
            view.Css.Padding.Right = 2;
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Base look for each step bar in the progress container: 3 high, 2 of left margin and a fixed
    /// fill colour.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:21", "ChallengeCard #OverlayContainer #ProgressContainer .step")]
    [Zebble.Services.CssBodyAttribute("height: 3px; margin-left: 2px; background: #D9DDED;")]
    internal class ChallengeCardOverlayContainerProgressContainerStepCssRule : CssRule
    {
        /// <summary>
        /// The ancestor chain is the same as the other progress container rules. No class test on
        /// the view itself is made here.
        /// </summary>
        public override bool Matches(View view)
        {
            { var parent = CssEngine.FindParentById(view, "ProgressContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentById(parent, "OverlayContainer"); if (parent1 == null) return false; ; { var parent2 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent1); if (parent2 == null) return false; } } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Height 3 with the left margin of 2 spaces consecutive step bars 2 apart. The
            // active-step rule for the correct state overrides only the fill.
            view.Css.Height = 3;
            view.Css.Margin.Left = 2;
            view.Css.BackgroundColor = "#D9DDED";
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Title colour when the progress container has the class correct.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #ProgressContainer.correct #Title")]
    [Zebble.Services.CssBodyAttribute("color: #32BDD2;")]
    internal class ChallengeCardOverlayContainerProgressContainerCorrectTitleCssRule : CssRule
    {
        /// <summary>
        /// The progress container is found by a manual walk instead of FindParentById because it
        /// must also have the correct class.
        /// </summary>
        public override bool Matches(View view)
        {
            // The walk starts at the parent, so the view itself is never taken as the progress
            // container.
            var parent0 = view.parent;
            while (parent0 != null)
            {
                // The loop stops at the first ancestor with id ProgressContainer and class
                // correct. An ancestor with that id but only the class wrong is passed over and
                // the climb goes on.
                if (parent0.Id == "ProgressContainer" && HasClass(parent0, "correct")) break;
                parent0 = parent0.parent;
            }
            // A null here means the walk reached the top without a match. For example, a title
            // inside a ProgressContainer with class wrong leaves the loop at null and returns
            // false.
            if (parent0 == null) return false;
            { var parent = CssEngine.FindParentById(parent0, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // The colour string is passed as written in the body.
            view.Css.TextColor = "#32BDD2";
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Phonetic colour in the correct state, set to the same value as the correct-state title.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:25", "ChallengeCard #OverlayContainer #ProgressContainer.correct #Phonetic")]
    [Zebble.Services.CssBodyAttribute("color: #32BDD2;")]
    internal class ChallengeCardOverlayContainerProgressContainerCorrectPhoneticCssRule : CssRule
    {
        /// <summary>
        /// Same match as the correct-state title: a ProgressContainer ancestor with class correct,
        /// then OverlayContainer, then a ChallengeCard.
        /// </summary>
        public override bool Matches(View view)
        {
            // Walks up from the parent, testing each ancestor for the ProgressContainer id
            // together with the correct class.
            var parent0 = view.parent;
            while (parent0 != null)
            {
                if (parent0.Id == "ProgressContainer" && HasClass(parent0, "correct")) break;
                parent0 = parent0.parent;
            }
            // No matching ancestor found: false.
            if (parent0 == null) return false;
            { var parent = CssEngine.FindParentById(parent0, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // This overrides only the colour. The font size and alignment from the plain phonetic
            // rule are left as they are.
            view.Css.TextColor = "#32BDD2";
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Swaps the pronounce icon's image in the correct state.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:25", "ChallengeCard #OverlayContainer #ProgressContainer.correct #PronounceIcon")]
    [Zebble.Services.CssBodyAttribute("background-image: url(\"/Images/Icons/greenSpeaker.png\");")]
    internal class ChallengeCardOverlayContainerProgressContainerCorrectPronounceIconCssRule : CssRule
    {
        /// <summary>
        /// Matches through the same manual climb to a ProgressContainer with class correct,
        /// followed by the OverlayContainer and ChallengeCard lookups.
        /// </summary>
        public override bool Matches(View view)
        {
            var parent0 = view.parent;
            while (parent0 != null)
            {
                if (parent0.Id == "ProgressContainer" && HasClass(parent0, "correct")) break;
                parent0 = parent0.parent;
            }
            if (parent0 == null) return false;
            { var parent = CssEngine.FindParentById(parent0, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Only the background image path changes. Other background properties are left
            // untouched.
            view.Css.BackgroundImagePath = "/Images/Icons/greenSpeaker.png";
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Swaps the answer result icon's image in the correct state.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #ProgressContainer.correct #AnswerResultIcon")]
    [Zebble.Services.CssBodyAttribute("background-image: url(\"/Images/Icons/Chevron_Emerald.png\");")]
    internal class ChallengeCardOverlayContainerProgressContainerCorrectAnswerResultIconCssRule : CssRule
    {
        /// <summary>
        /// Same correct-state match as the other icon rule. The climb begins at the parent.
        /// </summary>
        public override bool Matches(View view)
        {
            var parent0 = view.parent;
            while (parent0 != null)
            {
                if (parent0.Id == "ProgressContainer" && HasClass(parent0, "correct")) break;
                parent0 = parent0.parent;
            }
            if (parent0 == null) return false;
            { var parent = CssEngine.FindParentById(parent0, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // The image path is set exactly as given in the body.
            view.Css.BackgroundImagePath = "/Images/Icons/Chevron_Emerald.png";
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Fill colour for an active step in the correct state.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:28", "ChallengeCard #OverlayContainer #ProgressContainer.correct .step:active")]
    [Zebble.Services.CssBodyAttribute("background: #32BDD2;")]
    internal class ChallengeCardOverlayContainerProgressContainerCorrectStepActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Both view-level tests must pass before any ancestor is checked. The view needs the
            // step class, and its PseudoCssState must contain active as a whole word. A step
            // without active returns false here and keeps the base fill from the plain step rule.
            if (!HasClass(view, "step") || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;
            // Then the same climb as the other correct-state rules looks for a ProgressContainer
            // with class correct.
            var parent0 = view.parent;
            while (parent0 != null)
            {
                if (parent0.Id == "ProgressContainer" && HasClass(parent0, "correct")) break;
                parent0 = parent0.parent;
            }
            // False when no such container is above the step.
            if (parent0 == null) return false;
            { var parent = CssEngine.FindParentById(parent0, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Only the fill changes. Height and margin stay as set by the plain step rule.
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Title colour when the progress container has the class wrong.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:29", "ChallengeCard #OverlayContainer #ProgressContainer.wrong #Title")]
    [Zebble.Services.CssBodyAttribute("color: #FA1E64;")]
    internal class ChallengeCardOverlayContainerProgressContainerWrongTitleCssRule : CssRule
    {
        /// <summary>
        /// Mirrors the correct-state title match, but the climb looks for the class wrong on the
        /// ProgressContainer.
        /// </summary>
        public override bool Matches(View view)
        {
            var parent0 = view.parent;
            while (parent0 != null)
            {
                // A ProgressContainer carrying only the class correct is skipped, and the walk
                // continues toward the root.
                if (parent0.Id == "ProgressContainer" && HasClass(parent0, "wrong")) break;
                parent0 = parent0.parent;
            }
            // Reaching null means no wrong-state container is above the view, so the rule does not
            // apply.
            if (parent0 == null) return false;
            { var parent = CssEngine.FindParentById(parent0, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // The colour string for the wrong state is passed as written in the body.
            view.Css.TextColor = "#FA1E64";
            return Task.CompletedTask;
        }

    }

    /// <summary>
    /// Phonetic colour in the wrong state, the same value as the wrong-state title.
    /// </summary>
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Popup.scss:30", "ChallengeCard #OverlayContainer #ProgressContainer.wrong #Phonetic")]
    [Zebble.Services.CssBodyAttribute("color: #FA1E64;")]
    internal class ChallengeCardOverlayContainerProgressContainerWrongPhoneticCssRule : CssRule
    {
        /// <summary>
        /// Same match as the wrong-state title: a ProgressContainer ancestor with class wrong, then
        /// OverlayContainer, then a ChallengeCard.
        /// </summary>
        public override bool Matches(View view)
        {
            // The climb starts at the parent, not at the phonetic view itself.
            var parent0 = view.parent;
            while (parent0 != null)
            {
                if (parent0.Id == "ProgressContainer" && HasClass(parent0, "wrong")) break;
                parent0 = parent0.parent;
            }
            // No wrong-state container found: false.
            if (parent0 == null) return false;
            { var parent = CssEngine.FindParentById(parent0, "OverlayContainer"); if (parent == null) return false; ; { var parent1 = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(parent); if (parent1 == null) return false; } }
            return true;
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "<Pending>")]
        public override Task Apply(View view)
        {
            // Sets only the text colour. Font size and alignment come from the plain phonetic
            // rule.
            view.Css.TextColor = "#FA1E64";
            return Task.CompletedTask;
        }

    }
}
