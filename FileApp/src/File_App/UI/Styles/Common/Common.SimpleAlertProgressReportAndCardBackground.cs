/*
 * Styling rules for Zebble views: each class takes its CSS selector and body from its attributes
 * and pairs them with a Matches test and an Apply step that writes the matching Css values.
 * Matches reads the selector from right to left. Starting from the candidate view, it climbs the
 * parent chain to the nearest ancestor that fits each compound selector in turn, and each search
 * resumes from the ancestor just found. It returns false as soon as a step runs out of parents.
 * Apply expects a view that Matches accepted, sets fixed lengths, colours and fonts, and returns a
 * completed task because nothing is awaited.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using UI.Controls;
using UI.Pages;
using Olive;
using Zebble;
using UI;
using Zebble.Services;
namespace File_App.UI.Styles.Common
{
/// <summary>App.UI/Styles/Templates/Menu.scss : 38</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Menu.scss:38", "ReviewPlan #BottomButtons #Buttons Stack Row.radio-group TextView"), CssBody("padding-top: 3px; opacity: 0.8;")]
class ReviewPlanBottomButtonsButtonsStackRowRadioGroupTextViewCssRule : CssRule
{
/// <summary>
/// Walks up to the nearest Row with the radio-group class, then from there to a Stack, #Buttons,
/// #BottomButtons and finally a ReviewPlan. Because each search continues from the ancestor last
/// found, these ancestors must nest in that order. The view's own type is not tested in this
/// method.
/// </summary>
public override bool Matches(View view)
{

// Starting at the parent means the view itself can never satisfy the Row.radio-group step.
view = view.parent;
while (view != null)
{

if (view is Row && HasClass(view, "radio-group"))
{
		break;
}
view = view.parent;
}
// A null here means the loop reached the root without meeting a Row that has radio-group.
if (view == null) return false;
view = view.FindParentByType<Stack>();
if (view == null) return false;
view = view.FindParentById("Buttons");
if (view == null) return false;
view = view.FindParentById("BottomButtons");
if (view == null) return false;
view = view.FindParentByType<ReviewPlan>();
if (view == null) return false;
return true;
 }

public override Task Apply(View untypedView)
{
// The cast to TextView throws InvalidCastException for any other view, so this rule expects to be
// applied to TextView instances only. The result is widened back to View to reach Css.
var view = (View) (TextView)untypedView;
view.Css.Padding.Top = 3;
view.Css.Opacity = 0.8F;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 0</summary>
[EscapeGCop("Auto-generated")]
[CssSelector("", "ReviewPlan #BottomButtons #Buttons Stack Row.radio-group TextView:active"), CssBody("opacity: 1;")]
class ReviewPlanBottomButtonsButtonsStackRowRadioGroupTextViewActiveCssRule : CssRule
{
/// <summary>
/// Follows the same ancestor chain as the non-active TextView rule. It first requires the view
/// itself to be a TextView whose PseudoCssState contains active as a whole word.
/// </summary>
public override bool Matches(View view)
{
if ((view is TextView ) is false) return false;
if (view.PseudoCssState.ContainsWholeWord("active", true) is false) return false;
view = view.parent;
while (view != null)
{

if (view is Row && HasClass(view, "radio-group"))
{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.FindParentByType<Stack>();
if (view == null) return false;
view = view.FindParentById("Buttons");
if (view == null) return false;
view = view.FindParentById("BottomButtons");
if (view == null) return false;
view = view.FindParentByType<ReviewPlan>();
if (view == null) return false;
return true;
 }

/// <summary>
/// The cast cannot fail here, because Matches already rejected anything that is not a TextView.
/// Opacity 1 replaces the 0.8 that the non-active rule sets on the same labels.
/// </summary>
public override Task Apply(View view)
{
((TextView) view).Css.Opacity = 1F;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 26</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", "ReviewPlan #BottomButtons Button"), CssBody("width: 200px; padding: 10px 40px; border: 1px #32BDD2; color: #32BDD2; margin-top: 15px;")]
class ReviewPlanBottomButtonsButtonCssRule : CssRule
{
/// <summary>
/// Only the #BottomButtons and ReviewPlan ancestors are checked. Apply then casts to Button, so it
/// expects Button views only.
/// </summary>
public override bool Matches(View view)
{

view = view.FindParentById("BottomButtons");
if (view == null) return false;
view = view.FindParentByType<ReviewPlan>();
if (view == null) return false;
return true;
 }

public override Task Apply(View untypedView)
{
var view = (View) (Button)untypedView;
view.Css.Width = 200;
// Vertical 10 sets top and bottom, and horizontal 40 sets left and right, mirroring the CSS
// shorthand padding: 10px 40px.
view.Css.Padding(vertical: 10, horizontal: 40);
view.Css.Margin.Top = 15;
// A 1-pixel border in the same colour as the text. The CSS body gives no style keyword, and none
// is set here.
view.Css.Border = new(width: 1, color:"#32BDD2");
view.Css.TextColor = "#32BDD2";
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 42</summary>
[EscapeGCopAttribute("Auto-generated")]
[CssSelectorAttribute(@"App.UI/Styles/Templates/Menu.scss:42", "ProgressReportModal #ProgressReportOption"), CssBody("padding-left: 22px;")]
class ProgressReportModalProgressReportOptionCssRule : CssRule
{
/// <summary>
/// Any view with a ProgressReportModal ancestor passes. The #ProgressReportOption id from the
/// selector is not tested in this method.
/// </summary>
public override bool Matches(View view)
{

view = view.FindParentByType<ProgressReportModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View view)
{
view.Css.Padding.Left = 22;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 42</summary>
[EscapeGCopAttribute("Auto-generated")]
[CssSelectorAttribute(@"App.UI/Styles/Templates/Menu.scss:42", "ProgressReportModal #ProgressReportOption .radio-group Canvas"), CssBody("width: 20px; height: 20px; border: 2px solid #DDE2F9; border-radius: 10px; margin: 0 7px; background: #DDE2F9;")]
class ProgressReportModalProgressReportOptionRadioGroupCanvasCssRule : CssRule
{
/// <summary>
/// Climbs to the nearest radio-group ancestor, then to #ProgressReportOption above it, then to a
/// ProgressReportModal, so those three must nest in that order around the Canvas.
/// </summary>
public override bool Matches(View view)
{

view = view.FindParentByCssClass("radio-group");
if (view == null) return false;
view = view.FindParentById("ProgressReportOption");
if (view == null) return false;
view = view.FindParentByType<ProgressReportModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View untypedView)
{
var view = (View) (Canvas)untypedView;
view.Css.Height = 20;
view.Css.Width = 20;
view.Css.Margin(vertical: 0, horizontal: 7);
// The border has the same colour as the fill, so it does not show until the active rule changes
// its colour to #D9DDED.
view.Css.Border = new(width: 2, color:"#DDE2F9");
// A radius of 10 is half of the 20 by 20 size, so the box draws as a circle.
view.Css.BorderRadius = 10F;
view.Css.BackgroundColor = "#DDE2F9";
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 42</summary>
[EscapeGCopAttribute("Auto-generated")]
[CssSelectorAttribute(@"App.UI/Styles/Templates/Menu.scss:42", "ProgressReportModal #ProgressReportOption .radio-group TextView"), CssBody("padding-top: 3px; margin-left: 8px; opacity: 0.8;")]
class ProgressReportModalProgressReportOptionRadioGroupTextViewCssRule : CssRule
{
/// <summary>
/// Uses the same radio-group, #ProgressReportOption, ProgressReportModal climb as the Canvas rule,
/// here for the label beside it.
/// </summary>
public override bool Matches(View view)
{

view = view.FindParentByCssClass("radio-group");
if (view == null) return false;
view = view.FindParentById("ProgressReportOption");
if (view == null) return false;
view = view.FindParentByType<ProgressReportModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View untypedView)
{
var view = (View) (TextView)untypedView;
view.Css.Padding.Top = 3;
view.Css.Margin.Left = 8;
view.Css.Opacity = 0.8F;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 42</summary>
[EscapeGCopAttribute("Auto-generated")]
[CssSelectorAttribute(@"App.UI/Styles/Templates/Menu.scss:42", "ProgressReportModal #ProgressReportOption .radio-group:active Canvas"), CssBody("background: #3A1251; border-color: #D9DDED;")]
class ProgressReportModalProgressReportOptionRadioGroupActiveCanvasCssRule : CssRule
{
/// <summary>
/// The loop looks for the nearest ancestor that both has radio-group and is active. An inactive
/// radio-group is passed over and the climb continues, so a Canvas inside an inactive group that is
/// nested in an active one still matches.
/// </summary>
public override bool Matches(View view)
{

view = view.parent;
while (view != null)
{

if (HasClass(view, "radio-group") && view.PseudoCssState.ContainsWholeWord("active", true))

{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.FindParentById("ProgressReportOption");
if (view == null) return false;
view = view.FindParentByType<ProgressReportModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View untypedView)
{
var view = (View) (Canvas)untypedView;
view.Css.BackgroundColor = "#3A1251";
// Only the colour of the existing Border changes; its width stays as it was already set.
view.Css.Border.Color = "#D9DDED";
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 0</summary>
[EscapeGCopAttribute("Auto-generated")]
[CssSelectorAttribute("", "ProgressReportModal #ProgressReportOption .radio-group:active TextView"), CssBody("opacity: 1;")]
class ProgressReportModalProgressReportOptionRadioGroupActiveTextViewCssRule : CssRule
{
/// <summary>
/// Uses the same active radio-group search as the Canvas rule, followed by the
/// #ProgressReportOption and ProgressReportModal checks.
/// </summary>
public override bool Matches(View view)
{

view = view.parent;
while (view != null)
{

if (HasClass(view, "radio-group") && view.PseudoCssState.ContainsWholeWord("active", true))

{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.FindParentById("ProgressReportOption");
if (view == null) return false;
view = view.FindParentByType<ProgressReportModal>();
if (view == null) return false;
return true;
 }

/// <summary>
/// Restores full opacity over the 0.8 that the non-active label rule sets.
/// </summary>
public override Task Apply(View untypedView)
{
((TextView) untypedView).Css.Opacity = 1F;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 26</summary>
[EscapeGCopAttribute("Auto-generated")]
[CssSelectorAttribute(@"App.UI/Styles/Templates/Menu.scss:26", "SimpleAlertModal Stack#Panel"), CssBody("border-radius: 5px;")]
class SimpleAlertModalStackPanelCssRule : CssRule
{
/// <summary>
/// Both the type and the Id of the view itself are tested, so only a Stack with Id Panel under a
/// SimpleAlertModal passes, and the cast in Apply cannot fail.
/// </summary>
public override bool Matches(View view)
{
if ((view is Stack ) is false) return false;
if (view.Id != "Panel") return false;
view = view.FindParentByType<SimpleAlertModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View view)
{
((Stack) view).Css.BorderRadius = 5F;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 43</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Menu.scss:43", "SimpleAlertModal Stack#Panel Stack#Header"), CssBody("margin-bottom: 5px;")]
class SimpleAlertModalStackPanelStackHeaderCssRule : CssRule
{
/// <summary>
/// Requires the view to be a Stack with Id Header, then searches upward for a Stack with Id Panel
/// and, above that, a SimpleAlertModal.
/// </summary>
public override bool Matches(View view)
{
if ((view is Stack ) is false) return false;
if (view.Id != "Header") return false;
view = view.parent;
while (view != null)
{

if (view is Stack && view.Id == "Panel")
{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.FindParentByType<SimpleAlertModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View view)
{
((Stack) view).Css.Margin.Bottom = 5;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 43</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Menu.scss:43", "SimpleAlertModal Stack#Panel Stack#Header #IconImage"), CssBody("margin-left: 5px;")]
class SimpleAlertModalStackPanelStackHeaderIconImageCssRule : CssRule
{
/// <summary>
/// Two loops run in turn. The first finds the nearest Stack#Header above the view. The second
/// starts from that Header's parent and finds the nearest Stack#Panel, so the Panel must lie
/// strictly above the Header. The #IconImage id is not tested here.
/// </summary>
public override bool Matches(View view)
{

view = view.parent;
while (view != null)
{

if (view is Stack && view.Id == "Header")
{
		break;
}
view = view.parent;
}
if (view == null) return false;
// Resuming from the parent keeps the Header itself out of the Panel search.
view = view.parent;
while (view != null)
{

if (view is Stack && view.Id == "Panel")
{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.FindParentByType<SimpleAlertModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View view)
{

// No cast is made, so this line works on any View type that reaches it.
view.Css.Margin.Left = 5;

return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 43</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Menu.scss:43", "SimpleAlertModal Stack#Panel Stack#Header #TitleText"), CssBody("color: #32BDD2; font-size: 20px; text-align: center; font-family: \"Poppins-SemiBold.otf#Poppins\";")]
class SimpleAlertModalStackPanelStackHeaderTitleTextCssRule : CssRule
{
/// <summary>
/// Uses the same Header-then-Panel climb as the icon rule; the #TitleText id is not tested in this
/// method.
/// </summary>
public override bool Matches(View view)
{

view = view.parent;
while (view != null)
{

if (view is Stack && view.Id == "Header")
{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.parent;
while (view != null)
{

if (view is Stack && view.Id == "Panel")
{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.FindParentByType<SimpleAlertModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View view)
{

view.Css.Font.Size = 20;
// The name joins a font file and a family with '#', copied from the CSS font-family value.
view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
view.Css.TextColor = "#32BDD2";

view.Css.TextAlignment = Alignment.Center;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 43</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Menu.scss:43", "SimpleAlertModal Stack#Panel Stack#Content"), CssBody("padding: 0 30px 0 30px;")]
class SimpleAlertModalStackPanelStackContentCssRule : CssRule
{
/// <summary>
/// Tests the view itself for Stack and Id Content, then requires a Stack#Panel and a
/// SimpleAlertModal further up.
/// </summary>
public override bool Matches(View view)
{
if ((view is Stack ) is false) return false;
if (view.Id != "Content") return false;
view = view.parent;
while (view != null)
{

if (view is Stack && view.Id == "Panel")
{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.FindParentByType<SimpleAlertModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View untypedView)
{
var view = (View) (Stack)untypedView;
// Gives 30 of padding on the left and right and none at the top and bottom.
view.Css.Padding(top: 0, right: 30, bottom: 0, left: 30);
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 0</summary>
[EscapeGCop("Auto-generated")]
[CssSelector("", "SimpleAlertModal Stack#Panel Stack#Content #Message"), CssBody("font-size: 16px; text-align: center; margin-bottom: 20px;")]
class SimpleAlertModalStackPanelStackContentMessageCssRule : CssRule
{
/// <summary>
/// Climbs to a Stack#Content, then from its parent to a Stack#Panel, then to a SimpleAlertModal.
/// The #Message id of the view itself is not tested.
/// </summary>
public override bool Matches(View view)
{

view = view.parent;
while (view != null)
{

if (view is Stack && view.Id == "Content")
{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.parent;
while (view != null)
{

if (view is Stack && view.Id == "Panel")
{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.FindParentByType<SimpleAlertModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View view)
{
view.Css.Font.Size = 16;
view.Css.Margin.Bottom = 20;
view.Css.TextAlignment = Alignment.Center;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 26</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", "SimpleAlertModal Stack#Panel Stack#Content PrimaryButton"), CssBody("width: calc(\"view.Parent.Width, x=>(x * .75).LimitMax(300)\"); color: #32BDD2; border: 1px solid #32BDD2; background-color: transparent;")]
class SimpleAlertModalStackPanelStackContentPrimaryButtonCssRule : CssRule
{
/// <summary>
/// Uses the same Content-then-Panel-then-SimpleAlertModal climb as the message rule. Apply casts to
/// PrimaryButton, so only PrimaryButton views are expected.
/// </summary>
public override bool Matches(View view)
{

view = view.parent;
while (view != null)
{

if (view is Stack && view.Id == "Content")
{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.parent;
while (view != null)
{

if (view is Stack && view.Id == "Panel")
{
		break;
}
view = view.parent;
}
if (view == null) return false;
view = view.FindParentByType<SimpleAlertModal>();
if (view == null) return false;
return true;
 }

public override Task Apply(View untypedView)
{
var view = (View) (PrimaryButton)untypedView;
view.Css.Width = new Length.BindingLengthRequest(view.Parent.Width, x => (x * .75).LimitMax(300));
view.Css.TextColor = "#32BDD2";
view.Css.Border = new(width: 1, color:"#32BDD2");
// The transparent background leaves the border and the text as the only coloured parts of the
// button.
view.Css.BackgroundColor = Colors.Transparent;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 44</summary>
[EscapeGCopAttribute("Auto-generated")]
[CssSelectorAttribute(@"App.UI/Styles/Templates/Menu.scss:44", ".dark-mode PopUp"), CssBody("background-color: rgba(25, 25, 25, 0.65);")]
class DarkModePopUpCssRule : CssRule
{
/// <summary>
/// Matches any view that has an ancestor with the dark-mode class. Apply then casts to PopUp, so it
/// expects PopUp views only.
/// </summary>
public override bool Matches(View view)
{

view = view.FindParentByCssClass("dark-mode");
if (view == null) return false;
return true;
 }

public override Task Apply(View untypedView)
{
var view = (View) (PopUp)untypedView;
// This is the rgba(25, 25, 25, 0.65) of the CSS body written as hex: 25 is 0x19 for each channel,
// with 65 percent alpha.
view.Css.BackgroundColor = "#191919 65%";
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 44</summary>
[EscapeGCopAttribute("Auto-generated")]
[CssSelectorAttribute(@"App.UI/Styles/Templates/Menu.scss:44", "Page:dark PopUp"), CssBody("background-color: rgba(25, 25, 25, 0.65);")]
class PageDarkPopUpCssRule : CssRule
{
/// <summary>
/// Looks for the nearest Page ancestor whose PseudoCssState contains dark. A Page without it is
/// passed over and the climb continues, so an outer dark Page still matches.
/// </summary>
public override bool Matches(View view)
{

view = view.parent;
while (view != null)
{

if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))

{
		break;
}
view = view.parent;
}
if (view == null) return false;
return true;
 }

public override Task Apply(View untypedView)
{
var view = (View) (PopUp)untypedView;
// Uses the same colour as the dark-mode class rule, so either condition gives the popup the same
// backdrop.
view.Css.BackgroundColor = "#191919 65%";
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 44</summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:44", "CardBackground #Content"), CssBody("padding-left: 10px;")]
class CardBackgroundContentCssRule : CssRule
{
/// <summary>
/// Only the CardBackground ancestor is checked. The #Content id is not tested in this method, so
/// any view inside a CardBackground passes.
/// </summary>
public override bool Matches(View view)
{

view = view.FindParentByType<CardBackground>();
if (view == null) return false;
return true;
 }

public override Task Apply(View view)
{
view.Css.Padding.Left = 10;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 44</summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:44", "CardBackground #Panel"), CssBody("border-radius: 5px;")]
class CardBackgroundPanelCssRule : CssRule
{
/// <summary>
/// Like the content rule, this one checks only for a CardBackground ancestor and does not test the
/// #Panel id.
/// </summary>
public override bool Matches(View view)
{

view = view.FindParentByType<CardBackground>();
if (view == null) return false;
return true;
 }

public override Task Apply(View view)
{
view.Css.BorderRadius = 5F;
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 44</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Menu.scss:44", "CardBackground .radio-group"), CssBody("padding: 10px;")]
class CardBackgroundRadioGroupCssRule : CssRule
{
/// <summary>
/// Checks only for a CardBackground ancestor; the radio-group class of the view itself is not
/// tested.
/// </summary>
public override bool Matches(View view)
{

view = view.FindParentByType<CardBackground>();
if (view == null) return false;
return true;
 }

public override Task Apply(View view)
{
// Padding(all: 10) sets all four sides to 10.
view.Css.Padding(all: 10);
return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 0</summary>
[EscapeGCop("Auto-generated")]
[CssSelector("", "CardBackground .radio-group .canvas-group"), CssBody("width: 20px; height: 20px; border-radius: 10px; margin: 0 7px; background: #DDE2F9;")]
class CardBackgroundRadioGroupCanvasGroupCssRule : CssRule
{
/// <summary>
/// Needs a radio-group ancestor with a CardBackground above it. The canvas-group class of the view
/// itself is not tested.
/// </summary>
public override bool Matches(View view)
{

view = view.FindParentByCssClass("radio-group");
if (view == null) return false;
view = view.FindParentByType<CardBackground>();
if (view == null) return false;
return true;
 }

public override Task Apply(View view)
{
view.Css.Height = 20;
view.Css.Width = 20;

view.Css.Margin(vertical: 0, horizontal: 7);
// A radius of 10 is half of the 20-pixel size, which turns the square into a circle.
view.Css.BorderRadius = 10F;
view.Css.BackgroundColor = "#DDE2F9";

return Task.CompletedTask;
}

}
}
namespace File_App.UI.Styles.Common
{
	
/// <summary>App.UI/Styles/Templates/Menu.scss : 26</summary>
[EscapeGCop("Auto-generated")]
[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", "CardBackground .radio-group Stack TextView"), CssBody("padding-top: 0px;")]
class CardBackgroundRadioGroupStackTextViewCssRule : CssRule
{
/// <summary>
/// Climbs to a Stack, then to a radio-group above it, then to a CardBackground, with each search
/// continuing above the previous match.
/// </summary>
public override bool Matches(View view)
{

view = view.FindParentByType<Stack>();
if (view == null) return false;
view = view.FindParentByCssClass("radio-group");
if (view == null) return false;
view = view.FindParentByType<CardBackground>();
if (view == null) return false;
return true;
 }

public override Task Apply(View untypedView)
{
var view = (View) (TextView)untypedView;
// Zero top padding, where the ReviewPlan and ProgressReportModal label rules use 3.
view.Css.Padding.Top = 0;
return Task.CompletedTask;
}

}
}
