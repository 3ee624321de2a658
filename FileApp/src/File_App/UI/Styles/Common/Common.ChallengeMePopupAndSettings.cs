/*
 * Applies the style rules of Styles\Common.css to Zebble views, with one CssRule class per
 * selector. Each class pairs a Matches test with an Apply step that writes the declared values
 * onto the view's Css. Some Matches tests first check the view's own type, id, class or
 * pseudo-state. Most then walk up through ancestors in the selector's right-to-left order, and
 * each lookup starts from the view the previous one returned, so the ancestors must nest in the
 * same order the selector lists them. Apply sets the properties synchronously and returns an
 * already completed task, and the rules share no state with one another.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Matches requires the view itself to be a PrimaryButton whose Id is exactly "YesButton",
    /// which is what lets Apply cast to PrimaryButton, and then requires a GoalSettingReminder page
    /// somewhere above it.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "GoalSettingReminder PrimaryButton#YesButton")]
    [CssBody("background: #ff005c;")]
    class GoalSettingReminderPrimaryButtonYesButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is PrimaryButton) || view.Id != "YesButton") return false;
            // The global:: prefix is needed because, inside namespace File_App.UI.Styles.Common, a
            // bare UI.Pages would resolve to File_App.UI first.
            view = CssEngine.FindParentByType<global::UI.Pages.GoalSettingReminder>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View untypedView)
        {
            ((PrimaryButton)untypedView).Css.BackgroundColor = "#ff005c";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The "&gt;" in the selector is honoured by checking only the immediate parent for Id "Body";
    /// the page search then starts from that parent rather than from the Stack.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "GoalSettingReminder #Body > Stack")]
    [CssBody("background: #ffffff; padding: 15px; border-radius: 15px;")]
    class GoalSettingReminderBodyStackCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // A view with no parent, such as a root, yields null here and so cannot match.
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "Body") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.GoalSettingReminder>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = ((Stack)untypedView);
            // The single-value "padding: 15px" maps to the one-argument Padding(15), giving the
            // same 15 on every side.
            view.Css.Padding(15);
            view.Css.BackgroundColor = "#ffffff";
            view.Css.Border.Radius = 15f;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Matches tests only ancestry: the nearest ancestor with Id "ModalPanelWrapper", and then a
    /// ChallengeMePopup above that wrapper.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "ChallengeMePopup #ModalPanelWrapper #Panel")]
    [CssBody("background-color: calc(\"Domain.SolverioColors.SmokeWhite\");")]
    class ChallengeMePopupModalPanelWrapperPanelCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view == null) return false;
            // The search starts from the wrapper, so a popup nested inside the wrapper would not
            // count; the popup must contain the wrapper.
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeMePopup>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            // The colour comes from the shared SolverioColors value, so changing it there restyles
            // this panel too.
            view.Css.BackgroundColor = Domain.SolverioColors.SmokeWhite;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "ChallengeMePopup #ModalPanelWrapper #Header")]
    [CssBody("margin-bottom: 10px;")]
    class ChallengeMePopupModalPanelWrapperHeaderCssRule : CssRule
    {
        /// <summary>
        /// Matches uses the same two-step ancestry test as the Panel rule, a ModalPanelWrapper and
        /// then a ChallengeMePopup above it.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeMePopup>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "ChallengeMePopup #ModalPanelWrapper #AnswerContainer")]
    [CssBody("border-radius: 15px; background-color: white; padding: 15px; margin: 10px 20px 10px 20px;")]
    class ChallengeMePopupModalPanelWrapperAnswerContainerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeMePopup>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Padding(15);
            // The last four arguments carry top, right, bottom and left from "10px 20px 10px
            // 20px", giving 10 above and below and 20 at the sides.
            view.Css.Margin(null, null, null, 10, 20, 10, 20);
            view.Css.Border.Radius = 15f;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "ChallengeMePopup #ModalPanelWrapper #AnswerContainer #cardIndex")]
    [CssBody("background-color: #464646; border-radius: 16px; font-size: 20pt; color: white; margin-right: 10px; width: 32px; height: 32px; text-align: center; vertical-align: middle;")]
    class ChallengeMePopupModalPanelWrapperAnswerContainerCardIndexCssRule : CssRule
    {
        /// <summary>
        /// The chain runs AnswerContainer, then a ModalPanelWrapper above it, then a
        /// ChallengeMePopup above that. A cardIndex that sits under the wrapper but outside any
        /// AnswerContainer fails at the first lookup.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "AnswerContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeMePopup>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            // With a 32 by 32 box and a border radius of 16, which is half the side, the corners
            // meet and the badge is drawn as a circle.
            view.Css.Height = 32;
            view.Css.Width = 32;
            view.Css.Font.Size = 20f;
            view.Css.Margin.Right = 10;
            view.Css.BackgroundColor = "#464646";
            view.Css.Border.Radius = 16f;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "ChallengeMePopup #ModalPanelWrapper #AnswerContainer #cardMeaning")]
    [CssBody("text-align: left; vertical-align: middle;")]
    class ChallengeMePopupModalPanelWrapperAnswerContainerCardMeaningCssRule : CssRule
    {
        /// <summary>
        /// The ancestry test here is the same three-step chain as the cardIndex rule; only the
        /// final Id in the selector differs.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "AnswerContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeMePopup>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.TextAlignment = Alignment.Left;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "ChallengeMePopup #ModalPanelWrapper #BottomButtons")]
    [CssBody("padding: 3px;")]
    class ChallengeMePopupModalPanelWrapperBottomButtonsCssRule : CssRule
    {
        /// <summary>
        /// Matches again checks only the ModalPanelWrapper and ChallengeMePopup ancestors before
        /// Apply sets a uniform 3 padding.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ModalPanelWrapper");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeMePopup>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Padding(3);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "OptionsFormElement")]
    [CssBody("padding-bottom: 10px; margin-top: 10px;")]
    class OptionsFormElementCssRule : CssRule
    {
        /// <summary>
        /// The selector is a bare type with no ancestors, so there is nothing to walk and Matches
        /// returns true at once.
        /// </summary>
        public override bool Matches(View view)
        {
            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = ((OptionsFormElement)untypedView);
            view.Css.Padding.Bottom = 10;
            view.Css.Margin.Top = 10;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "OptionsFormElement #Label")]
    [CssBody("padding: 6px 0; vertical-align: middle; text-align: left;")]
    class OptionsFormElementLabelCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the OptionsFormElement ancestor is tested; FindParentByType looks upward from
            // the view, so a label outside any such element fails.
            view = CssEngine.FindParentByType<OptionsFormElement>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            // Read against the CssBody "padding: 6px 0", the second slot takes the horizontal
            // value 0 and the third takes the vertical value 6, as in the CSS two-value shorthand.
            view.Css.Padding(null, 0, 6, null, null, null, null);
            view.Css.TextAlignment = Alignment.Left;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "OptionsFormElement .option")]
    [CssBody("text-align: center; vertical-align: middle; background: #ddd; border-radius: 10px; margin-left: 5px; padding: 6px 8px;")]
    class OptionsFormElementOptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<OptionsFormElement>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            // By the same mapping, "6px 8px" becomes 8 in the horizontal slot and 6 in the
            // vertical one, so left and right get 8 and top and bottom get 6.
            view.Css.Padding(null, 8, 6, null, null, null, null);
            view.Css.Margin.Left = 5;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.BackgroundColor = "#ddd";
            view.Css.Border.Radius = 10f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "OptionsFormElement .option:active")]
    [CssBody("background: #52becc; color: white;")]
    class OptionsFormElementOptionActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view needs the "option" class and the word "active" in its pseudo-state before
            // any ancestor lookup runs. Apply then changes only the background and text colour,
            // leaving the padding, margin and radius that the plain .option rule sets.
            if (!HasClass(view, "option") || !view.PseudoCssState.ContainsWholeWord("active", true))
                return false;
            view = CssEngine.FindParentByType<OptionsFormElement>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#52becc";
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Preferences TextView.title")]
    [CssBody("font-size: 18px; padding: 0 0 10px 0;")]
    class PreferencesTextViewTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Checking TextView here is what lets Apply cast safely, and the "title" class check
            // keeps other text views on the Preferences page out.
            if (!(view is TextView) || !HasClass(view, "title")) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = ((TextView)untypedView);
            view.Css.Font.Size = 18f;
            // The four trailing slots are top, right, bottom and left from "0 0 10px 0", so the
            // title gets 10 of bottom padding and nothing elsewhere.
            view.Css.Padding(null, null, null, 0, 0, 10, 0);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Preferences Row .label")]
    [CssBody("padding: 6px 0; text-align: left;")]
    class PreferencesRowLabelCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The Row is looked up first and the Preferences search continues from that Row, so
            // the page must enclose the Row.
            view = CssEngine.FindParentByType<Row>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Padding(null, 0, 6, null, null, null, null);
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Preferences Row .link-value")]
    [CssBody("padding: 6px 0; width: calc(\"Content\"); text-align: right; color: #52becc;")]
    class PreferencesRowLinkValueCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Row>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            // calc("Content") becomes the Content strategy, so the value's width follows its
            // content instead of a fixed length.
            view.Css.Width = Length.AutoStartegy.Content;
            view.Css.Padding(null, 0, 6, null, null, null, null);
            view.Css.TextAlignment = Alignment.Right;
            view.Css.TextColor = "#52becc";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Preferences Row .link-value:missing")]
    [CssBody("color: #ff005c;")]
    class PreferencesRowLinkValueMissingCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The "missing" pseudo-state word and the link-value class are both required; Apply
            // then swaps only the text colour over the base link-value styling.
            if (!HasClass(view, "link-value") || !view.PseudoCssState.ContainsWholeWord("missing", true))
                return false;
            view = CssEngine.FindParentByType<Row>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.TextColor = "#ff005c";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Preferences #ValueIcon")]
    [CssBody("width: 17px; text-align: right; color: #121212;")]
    class PreferencesValueIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the Preferences ancestor is checked, so a ValueIcon at any depth inside that
            // page qualifies.
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Width = 17;
            view.Css.TextAlignment = Alignment.Right;
            view.Css.TextColor = "#121212";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "ReminderPopup")]
    [CssBody("width: 90%; background: white; padding: 15px; position: absolute; margin-top: calc(\"View.Root.Height, view.Height, (r, h) => (r - h) / 2\"); margin-left: calc(\"View.Root.Width, view.Width, (r, w) => (r - w) / 2\"); border-radius: 15px;")]
    class ReminderPopupCssRule : CssRule
    {
        /// <summary>
        /// The selector names only the popup type, so Matches has no ancestors to check and returns
        /// true.
        /// </summary>
        public override bool Matches(View view)
        {
            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = ((global::UI.Pages.ReminderPopup)untypedView);
            view.Css.Width = 90.Percent();
            view.Css.Padding(15);
            // Each margin centres the popup along one axis as (root size minus popup size) divided
            // by 2. For example, a root height of 800 and a popup height of 300 give a top margin
            // of (800 - 300) / 2 = 250.
            view.Css.Margin.Top = new Length.BindingLengthRequest(View.Root.Height, view.Height, (r, h) => (r - h) / 2);
            // With the 90% width, a root 400 wide gives a popup 360 wide and a left margin of (400
            // - 360) / 2 = 20.
            view.Css.Margin.Left = new Length.BindingLengthRequest(View.Root.Width, view.Width, (r, w) => (r - w) / 2);
            view.Css.BackgroundColor = Colors.White;
            view.Css.Absolute = true;
            view.Css.Border.Radius = 15f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "SingleSettingPage .title")]
    [CssBody("margin-top: 30px;")]
    class SingleSettingPageTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the SingleSettingPage ancestor is checked before a top margin of 30 is set.
            view = CssEngine.FindParentByType<global::UI.Pages.SingleSettingPage>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 30;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "AccentSelection #Accents")]
    [CssBody("height: 100px;")]
    class AccentSelectionAccentsCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The AccentSelection page is the only ancestor checked, and Apply fixes the height of
            // the matched view at 100.
            view = CssEngine.FindParentByType<global::UI.Pages.AccentSelection>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Height = 100;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "AccentSelection #Accents ImageView")]
    [CssBody("background-position: center; border: 5px solid transparent; border-radius: 5px; height: 70px; width: 115px; padding: 5px;")]
    class AccentSelectionAccentsImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // An ancestor with Id "Accents" is required first, and then an AccentSelection page
            // above it.
            view = CssEngine.FindParentById(view, "Accents");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.AccentSelection>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = ((ImageView)untypedView);
            view.Css.Height = 70;
            view.Css.Width = 115;
            view.Css.Padding(5);
            view.Css.BackgroundImageAlignment = Alignment.Middle;
            // Assigning a new Border replaces the previous border object, so the radius has to be
            // set afterwards; set before this line, it would be lost with the old object.
            view.Css.Border = new Zebble.Border(5f, Colors.Transparent);
            view.Css.Border.Radius = 5f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "AccentSelection #Accents ImageView:active")]
    [CssBody("border-color: #52becc;")]
    class AccentSelectionAccentsImageViewActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view must itself be an ImageView in the "active" pseudo-state before the Accents
            // and AccentSelection ancestors are looked up.
            if (!(view is ImageView) || !view.PseudoCssState.ContainsWholeWord("active", true))
                return false;
            view = CssEngine.FindParentById(view, "Accents");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.AccentSelection>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View untypedView)
        {
            ((ImageView)untypedView).Css.Border.Color = "#52becc";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "AccountInfoPage PrimaryButton")]
    [CssBody("background: #bbb; width: 80%;")]
    class AccountInfoPagePrimaryButtonCssRule : CssRule
    {
        /// <summary>
        /// Matches checks only for an AccountInfoPage ancestor; Apply casts the view to
        /// PrimaryButton and sets an 80% width and a background colour.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.AccountInfoPage>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = ((PrimaryButton)untypedView);
            view.Css.Width = 80.Percent();
            view.Css.BackgroundColor = "#bbb";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "AccountInfoPage PrimaryButton#SaveButton")]
    [CssBody("background: #ff005c;")]
    class AccountInfoPagePrimaryButtonSaveButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matching requires a PrimaryButton with Id "SaveButton" inside an AccountInfoPage,
            // and Apply sets the same background value that the YesButton rule uses.
            if (!(view is PrimaryButton) || view.Id != "SaveButton") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.AccountInfoPage>(view);
            if (view == null) return false;
            return true;
        }
        public override Task Apply(View untypedView)
        {
            ((PrimaryButton)untypedView).Css.BackgroundColor = "#ff005c";
            return Task.CompletedTask;
        }
    }
}
