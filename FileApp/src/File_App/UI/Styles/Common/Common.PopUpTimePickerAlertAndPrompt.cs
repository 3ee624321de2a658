/*
 * Styles the buttons, titles, messages and margins of alert, prompt and time-picker dialogs shown
 * inside a PopUp, through a set of CssRule subclasses that each pair a Matches test with an Apply
 * step. Each class records its selector and declarations in CssSelector and CssBody attributes.
 * Its Matches method tests the selector's ancestors from right to left, nearest first, and fails
 * as soon as any lookup returns null. Apply writes the declarations onto view.Css, or AutoFlash
 * onto the view, and returns a task; only the rule that hides the time-picker title awaits
 * anything. Two rules set different properties for the same time-picker ButtonsRow selector, so
 * applying both gives the union.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp TimePicker-Dialog ScrollView #Message")][CssBody("font-size: 17px;")]
    internal class PopUpTimePickerDialogScrollViewMessageCssRule : CssRule
    {
        /// <summary>
        /// Walks the selector right to left: each FindParentByType call starts from the view the
        /// previous one returned, so the ScrollView must lie inside the TimePicker.Dialog and that
        /// inside the PopUp; any null result ends the match with false.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ScrollView>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<TimePicker.Dialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			// Applies font-size: 17px from the CssBody; nothing is awaited, so an already
			// completed task is returned.
			view.Css.Font.Size = 17;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:21", "PopUp AlertDialog #ButtonsRow")][CssBody("padding-right: 15px; padding-bottom: 15px;")]
    internal class PopUpAlertDialogButtonsRowCssRule : CssRule
    {
        /// <summary>
        /// AlertDialog is looked up first, then PopUp above it, so a dialog that is not hosted in a
        /// PopUp does not match.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<AlertDialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			// Only right and bottom padding are set; left and top keep whatever other rules or
			// defaults give them.
			view.Css.Padding.Right=15;
			view.Css.Padding.Bottom=15;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:21", "PopUp TimePicker-Dialog #ButtonsRow")][CssBody("padding-right: 15px; padding-bottom: 15px;")]
    internal class PopUpTimePickerDialogButtonsRowCssRule : CssRule
    {
        /// <summary>
        /// Same ancestor test as the AlertDialog version but with TimePicker.Dialog as the dialog.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<TimePicker.Dialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			view.Css.Padding.Right=15;
			view.Css.Padding.Bottom=15;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp AlertDialog #ButtonsRow Button")][CssBody("height: 42px; padding: 10px; text-transform: capitalize; AutoFlash: true; margin: 0 0 0 15px; margin-bottom: 3px; background-color: #32BDD2; color: white;")]
    internal class PopUpAlertDialogButtonsRowButtonCssRule : CssRule
    {
        /// <summary>
        /// Finds an ancestor with Id "ButtonsRow" first, then continues upward from it for
        /// AlertDialog and PopUp, so the row must itself sit inside the dialog.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ButtonsRow");  if (view == null) return false;
            view = CssEngine.FindParentByType<AlertDialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
			// The inner cast throws InvalidCastException when the view is not a Button; the result
			// is widened back to View for the common Css members.
			var view = (View)(Button) untypedView;
			view.Css.Height=42;
			// A single leading value mirrors the one-value shorthand "padding: 10px".
			view.Css.Padding(10, null, null, null, null, null, null);
			// The four trailing arguments follow shorthand order top, right, bottom, left, so "0 0
			// 0 15px" gives a left margin of 15 and zero on the other sides.
			view.Css.Margin(null, null, null, 0, 0, 0, 15);
			// Must come after the shorthand call: it replaces the bottom 0 set just above with 3,
			// as margin-bottom follows margin in the CssBody.
			view.Css.Margin.Bottom=3;
			view.Css.TextTransform=TextTransform.Capitalize;
			// AutoFlash is a member of the view, not of view.Css, so it is set directly.
			view.AutoFlash=true;
			view.Css.BackgroundColor="#32BDD2";
			view.Css.TextColor=Zebble.Colors.White;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:19", "PopUp TimePicker-Dialog #ButtonsRow Button")][CssBody("height: 42px; padding: 10px; text-transform: capitalize; AutoFlash: true; margin: 0 0 0 15px; margin-bottom: 3px; background-color: #32BDD2; color: white;")]
    internal class PopUpTimePickerDialogButtonsRowButtonCssRule : CssRule
    {
        /// <summary>
        /// Same declarations as the AlertDialog button rule; only Matches differs, requiring
        /// TimePicker.Dialog instead of AlertDialog.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ButtonsRow");  if (view == null) return false;
            view = CssEngine.FindParentByType<TimePicker.Dialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
			var view = (View)(Button) untypedView;
			view.Css.Height=42;
			view.Css.Padding(10, null, null, null, null, null, null);
			view.Css.Margin(null, null, null, 0, 0, 0, 15);
			view.Css.Margin.Bottom=3;
			view.Css.TextTransform=TextTransform.Capitalize;
			view.AutoFlash=true;
			view.Css.BackgroundColor="#32BDD2";
			view.Css.TextColor=Zebble.Colors.White;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:23", "PopUp AlertDialog #ButtonsRow Button#False")][CssBody("background: transparent; color: #32BDD2; border: 1px solid #32BDD2; border-radius: 21px;")]
    internal class PopUpAlertDialogButtonsRowButtonFalseCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Unlike the ancestor checks below, this tests the view itself: it must be a Button
            // whose Id is exactly "False", the Button#False part of the selector.
            if (!(view is Button) || view.Id != "False") return false;
            view = CssEngine.FindParentById(view, "ButtonsRow");  if (view == null) return false;
            view = CssEngine.FindParentByType<AlertDialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
			var view = (View)(Button) untypedView;
			// Gives an outline look: transparent fill, with text and a 1px border in the accent
			// colour. The radius of 21 is half of the 42 height set by the general button rule for
			// this row.
			view.Css.BackgroundColor=Colors.Transparent;
			view.Css.TextColor="#32BDD2";
			view.Css.Border=new Zebble.Border(1, "#32BDD2");
			view.Css.BorderRadius=21;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:23", "PopUp TimePicker-Dialog #ButtonsRow Button#False")][CssBody("background: transparent; color: #32BDD2; border: 1px solid #32BDD2; border-radius: 21px;")]
    internal class PopUpTimePickerDialogButtonsRowButtonFalseCssRule : CssRule
    {
        /// <summary>
        /// Mirrors the AlertDialog "False" rule, with TimePicker.Dialog as the dialog ancestor.
        /// </summary>
        public override bool Matches(View view)
        {
            if (!(view is Button) || view.Id != "False") return false;
            view = CssEngine.FindParentById(view, "ButtonsRow");  if (view == null) return false;
            view = CssEngine.FindParentByType<TimePicker.Dialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
			var view = (View)(Button) untypedView;
			view.Css.BackgroundColor=Colors.Transparent;
			view.Css.TextColor="#32BDD2";
			view.Css.Border=new Zebble.Border(1, "#32BDD2");
			view.Css.BorderRadius=21;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:23", "PopUp AlertDialog #ButtonsRow.Vertical Button")][CssBody("margin-bottom: 3px;")]
    internal class PopUpAlertDialogButtonsRowVerticalButtonCssRule : CssRule
    {
        /// <summary>
        /// Uses a hand-written loop because the ButtonsRow ancestor must match both an Id and the
        /// Vertical class, while FindParentById takes only an Id.
        /// </summary>
        public override bool Matches(View view)
        {
            // The walk begins at the parent, so the view itself never counts as the row.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                // Example: Button → container → ButtonsRow.Vertical: the container fails, the row
                // passes and the loop breaks. A ButtonsRow without Vertical is skipped and the
                // climb goes on, returning false once a null parent is reached.
                if (view.Id == "ButtonsRow" && HasClass(view, "Vertical")) break;
                view = view.parent;
            }
            // Continues from the row, not from the button, so the AlertDialog must enclose the
            // Vertical row.
            view = CssEngine.FindParentByType<AlertDialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
			var view = (View)(Button) untypedView;
			// For a button that also matches the general ButtonsRow button rule, this repeats the
			// bottom margin of 3 already set there.
			view.Css.Margin.Bottom=3;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:23", "PopUp TimePicker-Dialog #ButtonsRow.Vertical Button")][CssBody("margin-bottom: 3px;")]
    internal class PopUpTimePickerDialogButtonsRowVerticalButtonCssRule : CssRule
    {
        /// <summary>
        /// Same upward walk as the AlertDialog variant, ending at TimePicker.Dialog and then PopUp.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view.Id == "ButtonsRow" && HasClass(view, "Vertical")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentByType<TimePicker.Dialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
			var view = (View)(Button) untypedView;
			view.Css.Margin.Bottom=3;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:23", "PopUp Prompt")][CssBody("margin-left: calc(\"View.Root.Width, x => x / 20\"); margin-right: calc(\"View.Root.Width, x => x / 20\"); margin-top: calc(\"View.Root.FindDescendent<SafeArea>().Padding.Top, spt => spt + 30\"); padding: 0;")]
    internal class PopUpPromptCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Requires only a PopUp ancestor.
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
			// Apply works on a Prompt; the cast throws InvalidCastException for any other view
			// type.
			var view = (Prompt) untypedView;
			// Zero padding from the single-value shorthand.
			view.Css.Padding(0, null, null, null, null, null, null);
			// Each side margin is a twentieth of the root width: a 400-wide root gives 20 on the
			// left and 20 on the right, leaving 360 for the prompt.
			view.Css.Margin.Left=Zebble.View.Root.Width.CalcCss(x=>x/20);
			view.Css.Margin.Right=Zebble.View.Root.Width.CalcCss(x=>x/20);
			// The top margin clears the SafeArea's top padding plus 30; with a top inset of 44 the
			// prompt starts 74 down.
			view.Css.Margin.Top=Zebble.View.Root.FindDescendent<SafeArea>().Padding.Top.CalcCss(spt=>spt+30);
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:23", "PopUp Prompt #Title")][CssBody("margin: 25px 15px 20px 15px; font-size: 23px; color: #FA1E64;")]
    internal class PopUpPromptTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The Title, Description, DialogContent, ScrollView and ButtonsRow rules that follow
            // share this Prompt-then-PopUp ancestor test; they differ in what Apply sets.
            view = CssEngine.FindParentByType<Prompt>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			view.Css.Font.Size = 23;
			// The shorthand 25 15 20 15 gives top 25, right 15, bottom 20 and left 15.
			view.Css.Margin(null, null, null, 25, 15, 20, 15);
			view.Css.TextColor="#FA1E64";
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("", "PopUp Prompt #Description")][CssBody("background-color: transparent; width: 100%; color: #3A1251;")]
    internal class PopUpPromptDescriptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Prompt>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			// A width of 100 percent makes the description span its container.
			view.Css.Width=Zebble.StylesheetPropertyExtensions.Percent(100);
			view.Css.BackgroundColor=Colors.Transparent;
			view.Css.TextColor="#3A1251";
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:26", "PopUp Prompt #DialogContent")][CssBody("margin-left: 15px; margin-right: 15px;")]
    internal class PopUpPromptDialogContentCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Prompt>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			// Horizontal margins of 15 equal the Title's left and right margins, so the content
			// lines up with the title text.
			view.Css.Margin.Left=15;
			view.Css.Margin.Right=15;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:26", "PopUp Prompt ScrollView")][CssBody("margin-left: 15px; margin-right: 15px;")]
    internal class PopUpPromptScrollViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Prompt>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
			// The cast throws InvalidCastException if the view is not a ScrollView.
			var view = (View)(ScrollView) untypedView;
			view.Css.Margin.Left=15;
			view.Css.Margin.Right=15;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:27", "PopUp Prompt #DialogContent #Message")][CssBody("font-size: 17px;")]
    internal class PopUpPromptDialogContentMessageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // DialogContent is found first, then Prompt above it, then PopUp.
            view = CssEngine.FindParentById(view, "DialogContent");  if (view == null) return false;
            view = CssEngine.FindParentByType<Prompt>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			view.Css.Font.Size = 17;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:27", "PopUp Prompt ScrollView #Message")][CssBody("font-size: 17px;")]
    internal class PopUpPromptScrollViewMessageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same font size as the DialogContent message rule, but reached through a ScrollView
            // ancestor.
            view = CssEngine.FindParentByType<ScrollView>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<Prompt>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			view.Css.Font.Size = 17;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("", "PopUp Prompt #ButtonsRow")][CssBody("border-color: #eee; border-top-width: 1px;")]
    internal class PopUpPromptButtonsRowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Prompt>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			// Only the top width is set here, so together with the colour this gives a 1px line
			// along the top edge of the row.
			view.Css.Border.Color="#eee";
			view.Css.Border.Top=1;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:30", "PopUp Prompt #ButtonsRow Button")][CssBody("height: 50px; padding: 10px; color: #32BDD2; text-transform: capitalize; AutoFlash: true;")]
    internal class PopUpPromptButtonsRowButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ButtonsRow");  if (view == null) return false;
            view = CssEngine.FindParentByType<Prompt>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View untypedView)
        {
			var view = (View)(Button) untypedView;
			// Prompt buttons are 50 high with accent-coloured text and no fill, unlike the 42-high
			// filled buttons of alert and time-picker dialogs.
			view.Css.Height=50;
			view.Css.Padding(10, null, null, null, null, null, null);
			view.Css.TextColor="#32BDD2";
			view.Css.TextTransform=TextTransform.Capitalize;
			view.AutoFlash=true;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:31", "PopUp TimePicker-Dialog #Title")][CssBody("display: none; visibility: hidden;")]
    internal class PopUpTimePickerDialogTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<TimePicker.Dialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override async Task Apply(View view)
        {
			// IgnoredAsync(true) carries display: none and is awaited, so Apply's task finishes
			// only after that call does; Visible = false then carries visibility: hidden.
			await view.Css.IgnoredAsync(true);
			view.Css.Visible=false;
        }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("", "PopUp TimePicker-Dialog .list-item")][CssBody("height: 40px;")]
    internal class PopUpTimePickerDialogListItemCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<TimePicker.Dialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			// List items inside the time-picker dialog are given a fixed height of 40.
			view.Css.Height=40;
			return Task.CompletedTask;
         }
    }
[EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Basics.scss:30", "PopUp TimePicker-Dialog #ButtonsRow")][CssBody("margin-top: 15px;")]
    internal class PopUpTimePickerDialogButtonsRow_1CssRule : CssRule
    {
        /// <summary>
        /// Same selector as the earlier time-picker ButtonsRow rule; this one adds a top margin of
        /// 15 to that rule's right and bottom padding.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<TimePicker.Dialog>(view);  if (view == null) return false;
            view = CssEngine.FindParentByType<PopUp>(view);  if (view == null) return false;

            return true;
        }
        
        public override Task Apply(View view)
        {
			view.Css.Margin.Top=15;
			return Task.CompletedTask;
         }
    }
}
