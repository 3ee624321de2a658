/*
 * Style rules for the three-month offer card, the new card, the empty card and dark variants of
 * the challenge screen, each written as a CssRule subclass whose selector and body are recorded in
 * its attributes. Every Matches method walks upward from the candidate view through the ancestor
 * parts of its selector, right to left. Each lookup starts from the ancestor found by the previous
 * one, and the method returns false at the first missing link. Apply then writes the body's
 * declarations straight onto the view's Css and returns an already completed task. Most dark rules
 * come in pairs with identical bodies, one keyed on a dark-mode CSS class on an ancestor and one
 * on a Page whose pseudo state contains dark, so both members of a pair must be edited together.
 */
using System.Dynamic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Modules;
using ChallengeCard = UI.Modules.ChallengeCard;
using EmptyCard = UI.Modules.EmptyCard;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Json;
using System.Text.Json.Serialization;
using System.ComponentModel;
using File_App.UI.Styles.Common;
using Olive;
using UI.Pages;
using Zebble.Device;

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// The values set in Apply repeat those in the CssBody attribute, so a change to one must be
	/// made to the other as well.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:10", "ThreeMonthOfferCard #TopView")]
	[CssBody("color: #3A1251; margin-top: 20px; font-size: 18px; font-family: \"Poppins-SemiBold.otf#Poppins\";")]
	class ThreeMonthOfferCardTopViewCssRule : CssRule
	{
		/// <summary>
		/// Only the ancestor condition is tested here: the view qualifies whenever some ancestor is
		/// a ThreeMonthOfferCard, and the view's own TopView id is not checked in this method.
		/// </summary>
		public override bool Matches(View view)
		{
			// The parameter is reused as a cursor, as in every rule in this file, so after this
			// line it holds the card rather than the view being styled.
			view = view.FindParentByType<ThreeMonthOfferCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 18;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Margin.Top = 20;
			view.Css.TextColor = "#3A1251";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:11", "ThreeMonthOfferCard #MainImage")]
	[CssBody("background: url(\"/Images/Alex/Holding-Gift.png\") center; width: calc(\"Container\"); height: calc(\"Container\"); margin-top: 15px;")]
	class ThreeMonthOfferCardMainImageCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<ThreeMonthOfferCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The Container strategy sizes the image to its container in both dimensions, matching
			// the calc("Container") entries in the body.
			view.Css.Height = Length.AutoStrategy.Container;
			view.Css.Width = Length.AutoStrategy.Container;
			view.Css.Margin.Top = 15;
			// Sets the image as a centred background, corresponding to the url(...) center
			// background in the body.
			view.Background(null, "/Images/Alex/Holding-Gift.png", Alignment.Middle);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "ThreeMonthOfferCard #StartBtn")]
	[CssBody("height: 55px; border-radius: 25px; margin-top: 40px; margin-bottom: 40px; background-color: #32BDD2; width: 78%; margin-left: calc(\"view.Parent.Width,view.Width,(pw,vw)=>((pw-vw)/2)\");")]
	class ThreeMonthOfferCardStartBtnCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<ThreeMonthOfferCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 55;
			// 78 percent of the parent's width; the left margin set below relies on this width to
			// centre the button.
			view.Css.Width = 78.Percent();
			view.Css.Margin.Top = 40;
			view.Css.Margin.Bottom = 40;
			// Derives the left margin from the parent's width and the button's width. For example,
			// a 400-pixel parent gives a 312-pixel button and a margin of (400 - 312) / 2 = 44.
			// view.Parent must be non-null when Apply runs, because Parent.Width is read here.
			view.Css.Margin.Left = new Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2);
			view.Css.BorderRadius = 25;
			view.Css.BackgroundColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:12", "ThreeMonthOfferCard #StartBtn TextView")]
	[CssBody("color: white; font-size: 16px; font-family: \"Poppins-SemiBold.otf#Poppins\"; margin-top: calc(\"view.Parent.Height,view.Height,(ph,vh)=>(ph-vh)/2\");")]
	class ThreeMonthOfferCardStartBtnTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The selector is checked right to left: first an ancestor with id StartBtn, then a
			// ThreeMonthOfferCard searched upward from that button, so the card must enclose the
			// button itself.
			view = view.FindParentById("StartBtn");
			if (view == null) return false;
			view = view.FindParentByType<ThreeMonthOfferCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast throws InvalidCastException if a view that is not a TextView reaches Apply,
			// since Matches does not test the view's type.
			var view = (TextView)untypedView;
			view.Css.Font.Size = 16;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			// Centres the label vertically inside the button. In the 55-pixel button, a label 21
			// pixels high gets a top margin of (55 - 21) / 2 = 17.
			view.Css.Margin.Top = new Length.BindingLengthRequest(view.Parent.Height, view.Height, (ph, vh) => (ph - vh) / 2);
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "ThreeMonthOfferCard #Title")]
	[CssBody("font-size: 24px; font-family: \"Poppins-SemiBold.otf#Poppins\"; background-color: #D692FA; margin-top: 10px; color: #FFFFFF; width: 78%; margin-left: calc(\"view.Parent.Width,view.Width,(pw,vw)=>(pw-vw)/2\"); padding: 10px;")]
	class ThreeMonthOfferCardTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<ThreeMonthOfferCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 78.Percent();
			view.Css.Font.Size = 24;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Margin.Top = 10;
			// This is the same centring formula as the start button. With the width resolved to 78
			// percent, a 300-pixel parent gives a 234-pixel title and a margin of (300 - 234) / 2
			// = 33.
			view.Css.Margin.Left = new Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2);
			// A single argument puts 10 pixels on all four sides, as padding: 10px does in the
			// body.
			view.Css.Padding(10);
			view.Css.BackgroundColor = "#D692FA";
			view.Css.TextColor = "#FFFFFF";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:13", "ThreeMonthOfferCard #BottomView")]
	[CssBody("color: #3A1251; font-size: 16px; font-family: \"Poppins-SemiBold.otf#Poppins\"; width: 90%; margin-left: calc(\"view.Parent.Width,view.Width,(pw,vw)=>((pw-vw)/2)\"); margin-top: 15px;")]
	class ThreeMonthOfferCardBottomViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<ThreeMonthOfferCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 90.Percent();
			view.Css.Font.Size = 16;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			// The 90 percent width leaves 10 percent of the parent to split between the two sides,
			// so a 360-pixel parent gives (360 - 324) / 2 = 18.
			view.Css.Margin.Left = new Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2);
			view.Css.Margin.Top = 15;
			view.Css.TextColor = "#3A1251";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:13", "EmptyCard ImageView")]
	[CssBody("width: calc(\"Container\"); background: url(\"/Images/DailyChallengesEmptyBox.png\") center;")]
	class EmptyCardImageView_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<EmptyCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast throws if the matched view is not an ImageView, since Matches checks only
			// the EmptyCard ancestor.
			var view = (ImageView)untypedView;
			// Only the width follows the container; this rule does not set the height.
			view.Css.Width = Length.AutoStrategy.Container;
			view.Background(null, "/Images/DailyChallengesEmptyBox.png", Alignment.Middle);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("", "NewCard TextView")]
	[CssBody("text-align: center;")]
	class NewCardTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Any view with a NewCard ancestor passes this test, and the cast in Apply narrows it
			// to a TextView.
			view = view.FindParentByType<NewCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast throws InvalidCastException for any other view type reaching this rule.
			var view = (TextView)untypedView;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "NewCard #PhoneticSpIcon")]
	[CssBody("height: 60px; border-radius: 30px;")]
	class NewCardPhoneticSpIconCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<NewCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// A radius of 30, half the 60-pixel height, rounds the ends fully; the width is not
			// set here.
			view.Css.Height = 60;
			view.Css.BorderRadius = 30;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:16", "NewCard #DefinitionText")]
	[CssBody("padding: 40px 50px; font-size: 18px;")]
	class NewCardDefinitionTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<NewCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 18;
			// The named arguments give 40 pixels top and bottom and 50 pixels left and right,
			// matching the two-value padding shorthand in the body.
			view.Css.Padding(vertical: 40, horizontal: 50);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:16", "NewCard PrimaryButton")]
	[CssBody("background: #32BDD2;")]
	class NewCardPrimaryButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<NewCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast requires a PrimaryButton and throws for any other view type.
			var view = (PrimaryButton)untypedView;
			view.Css.BackgroundColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:16", "NewCard #Buttons")]
	[CssBody("padding: 10px;")]
	class NewCardButtonsCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<NewCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// 10 pixels of padding on every side of the Buttons container.
			view.Css.Padding(10);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:16", "NewCard #Buttons Button")]
	[CssBody("width: 90%; text-align: center;")]
	class NewCardButtonsButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Requires an ancestor with id Buttons that itself sits inside a NewCard, so a button
			// placed directly under the NewCard but outside the Buttons container does not match.
			view = view.FindParentById("Buttons");
			if (view == null) return false;
			view = view.FindParentByType<NewCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast requires a Button; Width and TextAlignment are then set on it.
			var view = (Button)untypedView;
			view.Css.Width = 90.Percent();
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:16", "NewCard #Buttons #Pass")]
	[CssBody("background: transparent; color: #9C88A8; border: 1px solid #9C88A8; border-radius: 20px; font-family: \"Poppins-Light.otf#Poppins\";")]
	class NewCardButtonsPassCssRule : CssRule
	{
		/// <summary>
		/// Uses the same ancestry test as the Buttons rule above. Apply here does no cast, so it
		/// accepts any view type.
		/// </summary>
		public override bool Matches(View view)
		{
			view = view.FindParentById("Buttons");
			if (view == null) return false;
			view = view.FindParentByType<NewCard>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-Light.otf#Poppins";
			view.Css.BackgroundColor = Colors.Transparent;
			view.Css.TextColor = "#9C88A8";
			// A one-pixel border in the same colour as the text, combined with the transparent
			// background, gives an outlined look.
			view.Css.Border = new Border(1, "#9C88A8");
			view.Css.BorderRadius = 20;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("", ".dark-mode Challenge #BodyScroller")]
	[CssBody("background: #121212;")]
	class DarkModeChallengeBodyScrollerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<Challenge>();
			if (view == null) return false;
			// The search continues upward from the Challenge, so the dark-mode class must be on an
			// element enclosing the Challenge, not on the scroller itself.
			view = view.FindParentByCssClass("dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#121212";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("", "Page:dark Challenge #BodyScroller")]
	[CssBody("background: #121212;")]
	class PageDarkChallengeBodyScrollerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<Challenge>();
			if (view == null) return false;
			// Walks every ancestor above the Challenge until it finds a Page whose pseudo state
			// holds dark as a whole word, ignoring case. For example, "Dark" matches and "darker"
			// does not. Reaching the root returns false, and because the walk begins at the
			// Challenge's parent, the Challenge itself is never tested.
			while (true)
			{
				view = view.parent;
				if (view == null) return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true)) break;
			}
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#121212";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:2", ".dark-mode Challenge #NotSure")]
	[CssBody("color: #fff;")]
	class DarkModeChallengeNotSureCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<Challenge>();
			if (view == null) return false;
			// Same ancestry as the BodyScroller rule. Its body must stay equal to that of the
			// Page:dark twin below.
			view = view.FindParentByCssClass("dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.TextColor = "#fff";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "Page:dark Challenge #NotSure")]
	[CssBody("color: #fff;")]
	class PageDarkChallengeNotSureCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<Challenge>();
			if (view == null) return false;
			while (true)
			{
				view = view.parent;
				if (view == null) return false;
				// Same upward walk as the BodyScroller Page:dark rule; only the text colour
				// applied differs.
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true)) break;
			}
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.TextColor = "#fff";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:20", ".dark-mode Challenge ChallengeCard #ContentContainer #ChoicesContainer Button")]
	[CssBody("background-color: #2C2C2C;")]
	class DarkModeChallengeChallengeCardContentContainerChoicesContainerButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Each lookup starts from the ancestor found by the previous one. This enforces the
			// nesting ChoicesContainer inside ContentContainer inside ChallengeCard inside
			// Challenge inside a dark-mode element, and swapping two steps would change which
			// trees match.
			view = view.FindParentById("ChoicesContainer");
			if (view == null) return false;
			view = view.FindParentById("ContentContainer");
			if (view == null) return false;
			view = view.FindParentByType<ChallengeCard>();
			if (view == null) return false;
			view = view.FindParentByType<Challenge>();
			if (view == null) return false;
			view = view.FindParentByCssClass("dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast throws if the matched view is not a Button.
			var view = (Button)untypedView;
			view.Css.BackgroundColor = "#2C2C2C";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:20", "Page:dark Challenge ChallengeCard #ContentContainer #ChoicesContainer Button")]
	[CssBody("background-color: #2C2C2C;")]
	class PageDarkChallengeChallengeCardContentContainerChoicesContainerButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentById("ChoicesContainer");
			if (view == null) return false;
			view = view.FindParentById("ContentContainer");
			if (view == null) return false;
			view = view.FindParentByType<ChallengeCard>();
			if (view == null) return false;
			view = view.FindParentByType<Challenge>();
			if (view == null) return false;
			// Runs the same four-step ancestry chain as the dark-mode rule above, then the Page
			// pseudo-state walk in place of the class lookup.
			while (true)
			{
				view = view.parent;
				if (view == null) return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true)) break;
			}
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Button)untypedView;
			view.Css.BackgroundColor = "#2C2C2C";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:21", ".dark-mode Challenge ChallengeCard #ContentContainer #ChoicesContainer ChoiceButton #IndexLetter")]
	[CssBody("color: #32BDD2;")]
	class DarkModeChallengeChallengeCardContentContainerChoicesContainerChoiceButtonIndexLetterCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The innermost link is the ChoiceButton type, so the styled view must sit inside a
			// ChoiceButton within the choices container; its own IndexLetter id is not checked.
			view = view.FindParentByType<ChoiceButton>();
			if (view == null) return false;
			view = view.FindParentById("ChoicesContainer");
			if (view == null) return false;
			view = view.FindParentById("ContentContainer");
			if (view == null) return false;
			view = view.FindParentByType<ChallengeCard>();
			if (view == null) return false;
			view = view.FindParentByType<Challenge>();
			if (view == null) return false;
			view = view.FindParentByCssClass("dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.TextColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:21", "Page:dark Challenge ChallengeCard #ContentContainer #ChoicesContainer ChoiceButton #IndexLetter")]
	[CssBody("color: #32BDD2;")]
	class PageDarkChallengeChallengeCardContentContainerChoicesContainerChoiceButtonIndexLetterCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Mirrors the dark-mode IndexLetter chain step for step, ending in the Page walk;
			// Apply does no cast, so any view type is accepted.
			view = view.FindParentByType<ChoiceButton>();
			if (view == null) return false;
			view = view.FindParentById("ChoicesContainer");
			if (view == null) return false;
			view = view.FindParentById("ContentContainer");
			if (view == null) return false;
			view = view.FindParentByType<ChallengeCard>();
			if (view == null) return false;
			view = view.FindParentByType<Challenge>();
			if (view == null) return false;
			while (true)
			{
				view = view.parent;
				if (view == null) return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true)) break;
			}
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.TextColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/_Buttons.scss:22", ".dark-mode Challenge ChallengeCard #OverlayScroll")]
	[CssBody("background: #121212;")]
	class DarkModeChallengeChallengeCardOverlayScrollCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// ChallengeCard is found first and Challenge is then searched from it, so the card
			// must be nested inside the Challenge, which in turn sits under a dark-mode element.
			view = view.FindParentByType<ChallengeCard>();
			if (view == null) return false;
			view = view.FindParentByType<Challenge>();
			if (view == null) return false;
			view = view.FindParentByCssClass("dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Uses the same background colour as the BodyScroller rules, so the overlay matches
			// the page behind it in dark mode.
			view.Css.BackgroundColor = "#121212";
			return Task.CompletedTask;
		}
	}
}
