/*
 * Lays out dialogs shown in a PopUp. The PopUp itself becomes transparent with no padding.
 * AlertDialog and TimePicker.Dialog get margins computed from the root view's size, their titles
 * get fixed margins, size and colour, and the ItemPickerDialog search input gets a bottom margin.
 * Each Matches walks up through the ancestors named in its selector. Every Apply that casts
 * untypedView expects the matched view to be that exact type and throws InvalidCastException
 * otherwise.
 */
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp")]
    [CssBody("background-color: transparent; padding: 0;")]
    class PopUp_1CssRule : CssRule
    {
        /// <summary>
        /// The selector has no ancestor part, so every view passes here. A view that is not a PopUp
        /// would then fail the cast in Apply.
        /// </summary>
        public override bool Matches(View view) { return true; }

        public override Task Apply(View untypedView)
        {
            var view = (PopUp)untypedView;
            // Padding(0) sets all four sides to zero, matching padding: 0.
            view.Css.Padding(0);
            view.Css.BackgroundColor = Colors.Transparent;
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp ItemPickerDialog SearchInput")]
    [CssBody("margin-bottom: 10px;")]
    class PopUpItemPickerDialogSearchInputCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<ItemPickerDialog>();
            if (view == null) return false;

            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Casts through View to SearchInput, which throws unless the view is a SearchInput.
            var view = (SearchInput)(View)untypedView;
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp AlertDialog")]
    [CssBody("margin-left: calc(\"View.Root.Width, x => x / 20\"); margin-right: calc(\"View.Root.Width, x => x / 20\"); margin-top: calc(\"View.Root.Height, view.Height, (rh, h) => (rh / 2) - (h / 2)\"); padding: 0;")]
    class PopUpAlertDialogCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (AlertDialog)untypedView;
            view.Css.Padding(0);
            // Each side margin is a twentieth of the root width. On a root 400 wide, each margin
            // is 20, which leaves 360 for the dialog.
            view.Css.Margin.Left = new Length.BindingLengthRequest(View.Root.Width, x => x / 20);
            view.Css.Margin.Right = new Length.BindingLengthRequest(View.Root.Width, x => x / 20);
            // The top margin centres the dialog vertically. A root height of 800 and a dialog
            // height of 300 give 400 - 150 = 250. A dialog taller than the root, such as 1000 on
            // an 800 root, gives -100.
            view.Css.Margin.Top = new Length.BindingLengthRequest(View.Root.Height, view.Height, (rh, h) => (rh / 2) - (h / 2));
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp TimePicker-Dialog")]
    [CssBody("margin-left: calc(\"View.Root.Width, x => x / 20\"); margin-right: calc(\"View.Root.Width, x => x / 20\"); margin-top: calc(\"View.Root.Height, view.Height, (rh, h) => (rh / 2) - (h / 2)\"); padding: 0;")]
    class PopUpTimePickerDialogCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Applies the same layout as the AlertDialog rule, and the cast requires a
            // TimePicker.Dialog.
            var view = (TimePicker.Dialog)untypedView;
            view.Css.Padding(0);
            view.Css.Margin.Left = new Length.BindingLengthRequest(View.Root.Width, x => x / 20);
            view.Css.Margin.Right = new Length.BindingLengthRequest(View.Root.Width, x => x / 20);
            view.Css.Margin.Top = new Length.BindingLengthRequest(View.Root.Height, view.Height, (rh, h) => (rh / 2) - (h / 2));
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp AlertDialog #Title")]
    [CssBody("margin: 25px 15px 20px 15px; font-size: 23px; color: #32BDD2;")]
    class PopUpAlertDialogTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Needs an AlertDialog ancestor inside a PopUp; the #Title id itself is not checked.
            view = view.FindParentByType<AlertDialog>();
            if (view == null) return false;

            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 23;
            // The last four values follow the CssBody shorthand 25 15 20 15, which in CSS order
            // means top 25, right 15, bottom 20 and left 15.
            view.Css.Margin(null, null, null, 25, 15, 20, 15);
            // The colour is passed as a hex string, the same as in the CssBody.
            view.Css.TextColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp TimePicker-Dialog #Title")]
    [CssBody("margin: 25px 15px 20px 15px; font-size: 23px; color: #32BDD2;")]
    class PopUpTimePickerDialogTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matches the TimePicker.Dialog title, with the same nesting requirement as the
            // AlertDialog title rule.
            view = view.FindParentByType<TimePicker.Dialog>();
            if (view == null) return false;

            view = view.FindParentByType<PopUp>();
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 23;
            view.Css.Margin(null, null, null, 25, 15, 20, 15);
            view.Css.TextColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }
}
