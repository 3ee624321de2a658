/*
 * Sets side margins and the message font size for content inside dialogs hosted in a PopUp, for
 * both AlertDialog and TimePicker.Dialog. Each Matches walks outward through the selector's
 * ancestors from right to left. Every lookup starts from the previous hit, so the containers must
 * nest in exactly that order. Apply writes fixed pixel values and returns a completed task. The
 * view's own id or type, such as #DialogContent or #Message, is never tested in Matches.
 */
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp AlertDialog #DialogContent")]
    [CssBody("margin-left: 15px; margin-right: 15px;")]
    class PopUpAlertDialogDialogContentCssRule : CssRule
    {
        /// <summary>
        /// For example, content inside an AlertDialog inside a PopUp passes both lookups. An
        /// AlertDialog that is not hosted in a PopUp fails the second lookup, and the method
        /// returns false.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<AlertDialog>();
            if (view == null) return false;

            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Sets 15 on the left and right, as in the CssBody; the top and bottom margins are
            // left untouched.
            view.Css.Margin.Left = 15;
            view.Css.Margin.Right = 15;
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp AlertDialog ScrollView")]
    [CssBody("margin-left: 15px; margin-right: 15px;")]
    class PopUpAlertDialogScrollViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<AlertDialog>();
            if (view == null) return false;

            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast to ScrollView throws InvalidCastException for any other view type, so Apply
            // succeeds only for ScrollView instances. After that, the result is used as a plain
            // View.
            var view = (View)(ScrollView)untypedView;
            view.Css.Margin.Left = 15;
            view.Css.Margin.Right = 15;
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp TimePicker-Dialog #DialogContent")]
    [CssBody("margin-left: 15px; margin-right: 15px;")]
    class PopUpTimePickerDialogDialogContentCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The nested type TimePicker.Dialog is what the selector writes as TimePicker-Dialog.
            view = view.FindParentByType<TimePicker.Dialog>();
            if (view == null) return false;

            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Left = 15;
            view.Css.Margin.Right = 15;
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp TimePicker-Dialog ScrollView")]
    [CssBody("margin-left: 15px; margin-right: 15px;")]
    class PopUpTimePickerDialogScrollViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<TimePicker.Dialog>();
            if (view == null) return false;

            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Like the AlertDialog ScrollView rule, this Apply succeeds only when the matched view
            // is a ScrollView.
            var view = (View)(ScrollView)untypedView;
            view.Css.Margin.Left = 15;
            view.Css.Margin.Right = 15;
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp AlertDialog #DialogContent #Message")]
    [CssBody("font-size: 17px;")]
    class PopUpAlertDialogDialogContentMessageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Checks three steps from the innermost outward: a DialogContent ancestor, then an
            // AlertDialog above it, then a PopUp above that. A Message under an AlertDialog but
            // outside DialogContent fails the first step.
            view = view.FindParentById("DialogContent");
            if (view == null) return false;

            view = view.FindParentByType<AlertDialog>();
            if (view == null) return false;

            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Sets a 17 px font size, and no other text property changes.
            view.Css.Font.Size = 17;
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp AlertDialog ScrollView #Message")]
    [CssBody("font-size: 17px;")]
    class PopUpAlertDialogScrollViewMessageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Uses the same chain as the DialogContent variant, but with a ScrollView ancestor as
            // the innermost step.
            view = view.FindParentByType<ScrollView>();
            if (view == null) return false;

            view = view.FindParentByType<AlertDialog>();
            if (view == null) return false;

            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 17;
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp TimePicker-Dialog #DialogContent #Message")]
    [CssBody("font-size: 17px;")]
    class PopUpTimePickerDialogDialogContentMessageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Uses the DialogContent, dialog, PopUp chain, with TimePicker.Dialog in place of
            // AlertDialog as the middle step.
            view = view.FindParentById("DialogContent");
            if (view == null) return false;

            view = view.FindParentByType<TimePicker.Dialog>();
            if (view == null) return false;

            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 17;
            return Task.CompletedTask;
        }
    }
}
