/*
 * Declares style rules that Zebble's CSS engine uses for views in the ChromeExtension page, a
 * CardBackground radio group and the ChatButton module. Each rule class pairs a Matches test with
 * an Apply step. Matches walks up from the candidate view through its ancestors, one selector part
 * at a time from the innermost outward, and returns false as soon as a required ancestor is
 * missing. Apply then writes fixed values into view.Css and returns an already-finished task. The
 * rules share no state. Dark variants come in pairs, one keyed on an ancestor with the dark-mode
 * class and one on a Page whose pseudo state holds dark, and each pair sets the same values.
 */
using File_App;
using Olive;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Modules;
using UI.Pages;
namespace File_App.UI.Styles.Common
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Zebble;
	using Zebble.Services;
	using Olive;

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:46", "CardBackground .radio-group Stack .desc-text")]
	[CssBody("font-size: 10px;")]
	internal class CardBackgroundRadioGroupStackDescTextCssRule : CssRule
	{
		/// <summary>
		/// Only the ancestors in the selector are checked, innermost first: a Stack, then a
		/// radio-group class above it, then a CardBackground above that. Each search starts from
		/// the view the previous one found, so the three must nest in that order. A radio-group
		/// that sits only inside the Stack, not above it, fails the second step.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.Stack>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "radio-group");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.CardBackground>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			// Only the font size changes. The view's own desc-text class is not tested in Matches.
			view.Css.Font.Size = 10.0f;

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:46", "CardBackground .radio-group:active .canvas-group")]
	[CssBody("border: 1px solid #DDE2F9; background: #3A1251;")]
	internal class CardBackgroundRadioGroupActiveCanvasGroupCssRule : CssRule
	{
		/// <summary>
		/// The :active part needs a hand-written loop instead of a class search, because a single
		/// ancestor must carry both the radio-group class and the active pseudo state.
		/// </summary>
		public override bool Matches(View view)
		{
			// The loop starts at the parent, so the view itself never counts as the radio group.
			// Reaching a null parent with no match returns false.
			view = view.parent; while (true)
			{
				if (view == null)
					return false;

				// HasClass comes from CssRule, and the pseudo state is tested with
				// ContainsWholeWord. Both conditions must hold on the same ancestor, or the loop
				// keeps climbing.
				if (HasClass(view, "radio-group") && view.PseudoCssState.ContainsWholeWord("active"))
					break;

				view = view.parent;
			}

			// The CardBackground search begins at the matched radio group, so the page must
			// enclose that group.
			view = CssEngine.FindParentByType<global::UI.Pages.CardBackground>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			// This Border constructor takes one width and one colour, matching the full border in
			// the CSS body. Compare the top-only borders set with an object initialiser further
			// down.
			view.Css.Border = new Border(1.0f, "#DDE2F9");
			view.Css.BackgroundColor = "#3A1251";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", "ChromeExtension ImageView")]
	[CssBody("background-image: url(\"Images/Icons/white/browser-image-2.png\"); margin-top: 5px; margin-bottom: 10px; background-size: cover; background-position: center; height: 175px; width: calc(\"view.Parent.Width , pw => pw.LimitMax(290)\");")]
	internal class ChromeExtensionImageViewCssRule : CssRule
	{
		/// <summary>
		/// Any view under a ChromeExtension page matches. The ImageView part of the selector is
		/// enforced only by the cast in Apply.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View untypedView)
		{
			// This is a hard cast. A view that is not an ImageView throws InvalidCastException
			// here instead of being skipped.
			var view = (ImageView)untypedView;
			// AspectFill together with middle alignment fills the 175-high box and crops the image
			// around its centre. These are the values for background-size: cover and
			// background-position: center in the body.
			view.Css.BackgroundImageStretch = Stretch.AspectFill;
			view.Css.Height = 175;
			// The width follows the parent's width, capped at 290. A 320-wide parent gives 290,
			// and a 250-wide parent gives 250. view.Parent must already be set when Apply runs, or
			// this line throws NullReferenceException.
			view.Css.Width = new Length.BindingLengthRequest(view.Parent.Width, pw => pw.LimitMax(290));
			view.Css.Margin.Top = 5;
			view.Css.Margin.Bottom = 10;
			view.Css.BackgroundImageAlignment = Alignment.Middle;
			// This is the light-theme image. The dark rules further down set only this path and
			// leave size, margins and stretch alone.
			view.Css.BackgroundImagePath = "Images/Icons/white/browser-image-2.png";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:47", "ChromeExtension #Desc")]
	[CssBody("opacity: 0.75; font-size: 13px; margin-top: 5px; margin-bottom: 10px;")]
	internal class ChromeExtensionDescCssRule : CssRule
	{
		/// <summary>
		/// As with the image rule, the #Desc id is not checked here; only the ChromeExtension
		/// ancestor is.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 13.0f;
			view.Css.Margin.Top = 5;
			view.Css.Margin.Bottom = 10;
			// Opacity is a 0 to 1 fraction, so the 0.75 from the body is used unchanged.
			view.Css.Opacity = 0.75f;

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", "ChromeExtension PrimaryButton")]
	[CssBody("width: 100%; margin-top: 10px;")]
	internal class ChromeExtensionPrimaryButtonCssRule : CssRule
	{
		/// <summary>
		/// Any descendant of ChromeExtension matches. The cast to PrimaryButton in Apply is what
		/// limits the type.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (PrimaryButton)untypedView;
			// 100.Percent() makes the button as wide as its container, unlike the fixed sizes used
			// elsewhere in these rules.
			view.Css.Width = 100.Percent();
			view.Css.Margin.Top = 10;

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:48", "ChromeExtension #AuthRow")]
	[CssBody("margin-top: 10px; border-top: 1px #BAC3DA;")]
	internal class ChromeExtensionAuthRowCssRule : CssRule
	{
		/// <summary>
		/// Only the ChromeExtension ancestor is checked; the AuthRow id itself is not tested.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Margin.Top = 10;
			// The object initialiser sets only a top edge, which draws a divider line above the
			// row instead of a full frame.
			view.Css.Border = new Border { Top = 1.0f, Color = "#BAC3DA" };

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", "ChromeExtension #AuthRow .linkButton")]
	[CssBody("text-align: center; color: #32BDD2; padding: 10px;")]
	internal class ChromeExtensionAuthRowLinkButtonCssRule : CssRule
	{
		/// <summary>
		/// There are two steps: first an ancestor with id AuthRow, then a ChromeExtension above it.
		/// Link buttons elsewhere on the page fail the first step.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "AuthRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			// Padding(10) gives 10 on every side, as padding: 10px does in the body, which
			// enlarges the area around the link text.
			view.Css.Padding(10);
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextColor = "#32BDD2";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", "ChromeExtension #AuthRow .description")]
	[CssBody("color: #828BAA; font-size: 11px; font-family: \"Poppins-Light.otf#Poppins\"; margin-top: 10px;")]
	internal class ChromeExtensionAuthRowDescriptionCssRule : CssRule
	{
		/// <summary>
		/// This uses the same two-step ancestor test as the link-button rule: AuthRow first, then
		/// ChromeExtension above it.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "AuthRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 11.0f;
			view.Css.Font.Name = "Poppins-Light.otf#Poppins";
			view.Css.Margin.Top = 10;
			view.Css.TextColor = "#828BAA";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:51", "ChromeExtension #AuthRow Row TextInput")]
	[CssBody("width: 80%; height: 40px; border: 1px #32BDD2;")]
	internal class ChromeExtensionAuthRowRowTextInputCssRule : CssRule
	{
		/// <summary>
		/// There are three nested steps: a Row, an AuthRow ancestor above that Row, then the
		/// ChromeExtension page. A TextInput with no Row ancestor fails at the first step.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.Row>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "AuthRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (TextInput)untypedView;
			view.Css.Height = 40;
			// The width is 80% of the container, and the full border uses the light-theme blue.
			// The dark rules repeat width and height and change only the border colour.
			view.Css.Width = 80.Percent();
			view.Css.Border = new Border(1.0f, "#32BDD2");

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:51", "ChromeExtension #AuthRow Row Button")]
	[CssBody("height: 40px;")]
	internal class ChromeExtensionAuthRowRowButtonCssRule : CssRule
	{
		/// <summary>
		/// This uses the same Row, AuthRow and ChromeExtension chain as the input rule, so a button
		/// and an input in the same row both get height 40.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.Row>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "AuthRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The cast to Button throws for any other view type that reaches Apply.
			var view = (Button)untypedView;
			view.Css.Height = 40;

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", ".dark-mode ChromeExtension ImageView")]
	[CssBody("background-image: url(\"Images/Icons/black/browser-image-2.png\");")]
	internal class DarkModeChromeExtensionImageViewCssRule : CssRule
	{
		/// <summary>
		/// Order matters here. The dark-mode search starts from the ChromeExtension found first, so
		/// the class must sit on an ancestor of that page, not on a view inside it.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			// Only the image path changes. Size, margins and cropping still come from the base
			// ImageView rule.
			view.Css.BackgroundImagePath = "Images/Icons/black/browser-image-2.png";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", "Page:dark ChromeExtension ImageView")]
	[CssBody("background-image: url(\"Images/Icons/black/browser-image-2.png\");")]
	internal class PageDarkChromeExtensionImageViewCssRule : CssRule
	{
		/// <summary>
		/// This is the Page:dark form. After finding the ChromeExtension, it climbs the page's
		/// ancestors looking for a Page whose pseudo state holds dark.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;

			// The climb starts at the ChromeExtension's parent, so the ChromeExtension itself is
			// never tested as the dark Page.
			view = view.parent; while (true)
			{
				if (view == null)
					return false;

				// Both tests must hold on one ancestor. A dark state on a non-Page view, or a Page
				// without it, does not count, and the loop keeps climbing until it reaches null.
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark"))
					break;

				view = view.parent;
			}


			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (ImageView)untypedView;
			view.Css.BackgroundImagePath = "Images/Icons/black/browser-image-2.png";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", ".dark-mode ChromeExtension #AuthRow")]
	[CssBody("border-top: 1px #737373;")]
	internal class DarkModeChromeExtensionAuthRowCssRule : CssRule
	{
		/// <summary>
		/// Like the other dark-mode rules, this checks the ChromeExtension and dark-mode ancestors
		/// but not the AuthRow id.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			// This assigns a new Border object with a grey top edge, replacing the whole border
			// instead of changing only its colour.
			view.Css.Border = new Border { Top = 1.0f, Color = "#737373" };

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", "Page:dark ChromeExtension #AuthRow")]
	[CssBody("border-top: 1px #737373;")]
	internal class PageDarkChromeExtensionAuthRowCssRule : CssRule
	{
		/// <summary>
		/// This uses the same ChromeExtension-then-Page:dark climb as the dark image rule. The
		/// divider gets the same grey whether dark comes from a class or from a page state.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;

			view = view.parent; while (true)
			{
				if (view == null)
					return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark"))
					break;

				view = view.parent;
			}


			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Border = new Border { Top = 1.0f, Color = "#737373" };

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:52", ".dark-mode ChromeExtension #AuthRow .linkButton")]
	[CssBody("color: #F6F8FB;")]
	internal class DarkModeChromeExtensionAuthRowLinkButtonCssRule : CssRule
	{
		/// <summary>
		/// There are three ancestor steps, innermost first: AuthRow, then ChromeExtension, then the
		/// dark-mode class. All three must nest in that order.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "AuthRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			// Only the text colour changes. Padding and centring come from the base link-button
			// rule.
			view.Css.TextColor = "#F6F8FB";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:52", "Page:dark ChromeExtension #AuthRow .linkButton")]
	[CssBody("color: #F6F8FB;")]
	internal class PageDarkChromeExtensionAuthRowLinkButtonCssRule : CssRule
	{
		/// <summary>
		/// The chain is AuthRow, then ChromeExtension, then the Page:dark loop starting from the
		/// page's parent.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "AuthRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;

			view = view.parent; while (true)
			{
				if (view == null)
					return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark"))
					break;

				view = view.parent;
			}


			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.TextColor = "#F6F8FB";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:52", ".dark-mode ChromeExtension #AuthRow Row TextInput")]
	[CssBody("width: 80%; height: 40px; border: 1px #737373;")]
	internal class DarkModeChromeExtensionAuthRowRowTextInputCssRule : CssRule
	{
		/// <summary>
		/// There are four steps: Row, AuthRow, ChromeExtension and the dark-mode class. A miss at
		/// any step returns false at once.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.Row>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "AuthRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View untypedView)
		{
			// Width and height are set again exactly as in the base input rule; only the border
			// colour differs.
			var view = (TextInput)untypedView;
			view.Css.Height = 40;
			view.Css.Width = 80.Percent();
			view.Css.Border = new Border(1.0f, "#737373");

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:52", "Page:dark ChromeExtension #AuthRow Row TextInput")]
	[CssBody("width: 80%; height: 40px; border: 1px #737373;")]
	internal class PageDarkChromeExtensionAuthRowRowTextInputCssRule : CssRule
	{
		/// <summary>
		/// This is the Page:dark twin of the rule above. It uses the same Row, AuthRow and
		/// ChromeExtension chain, then climbs for a dark Page.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.Row>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "AuthRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;

			view = view.parent; while (true)
			{
				if (view == null)
					return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark"))
					break;

				view = view.parent;
			}


			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (TextInput)untypedView;
			view.Css.Height = 40;
			view.Css.Width = 80.Percent();
			view.Css.Border = new Border(1.0f, "#737373");

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", ".dark-mode ChromeExtension #AuthRow Row Button")]
	[CssBody("height: 40px; color: #FFFFFF;")]
	internal class DarkModeChromeExtensionAuthRowRowButtonCssRule : CssRule
	{
		/// <summary>
		/// The checks are Row, AuthRow, ChromeExtension and the dark-mode class, in that order
		/// upward from the button.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.Row>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "AuthRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Button)untypedView;
			view.Css.Height = 40;
			// White text is added on top of the same 40 height as the base button rule.
			view.Css.TextColor = "#FFFFFF";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", "Page:dark ChromeExtension #AuthRow Row Button")]
	[CssBody("height: 40px; color: #FFFFFF;")]
	internal class PageDarkChromeExtensionAuthRowRowButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.Row>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "AuthRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ChromeExtension>(view);
			if (view == null)
				return false;

			view = view.parent; while (true)
			{
				if (view == null)
					return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark"))
					break;

				view = view.parent;
			}


			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Button)untypedView;
			view.Css.Height = 40;
			view.Css.TextColor = "#FFFFFF";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:53", "ChatButton .row-container")]
	[CssBody("background-color: white; border-radius: 15px; width: 80px; height: 24px; padding: 0px 8px; z-index: 10;")]
	internal class ChatButtonRowContainerCssRule : CssRule
	{
		/// <summary>
		/// Any view under a ChatButton matches. The row-container class is not checked, so the
		/// fixed 80 by 24 size goes to every view for which this returns true.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.ChatButton>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 24;
			view.Css.Width = 80;
			// The body's padding shorthand gives 0 on top and bottom and 8 on the sides. It
			// arrives as these three arguments, with null passed for the first.
			view.Css.Padding(null, 8.0f, 0.0f);
			view.Css.BackgroundColor = Colors.White;
			view.Css.BorderRadius = 15.0f;
			// A ZIndex of 10 draws the container above siblings that have a lower z-index.
			view.Css.ZIndex = 10;

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", "ChatButton .chat-icon")]
	[CssBody("background-image: url(Images/Alex/Alex-Head-Smiling.png); width: 15px; height: 15px; margin-right: 3px; margin-top: calc(\"view.Parent.Height,view.Height,(ph,vh)=>(ph-vh)/2\");")]
	internal class ChatButtonChatIconCssRule : CssRule
	{
		/// <summary>
		/// As with the container rule, only the ChatButton ancestor is tested.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.ChatButton>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 15;
			view.Css.Width = 15;
			view.Css.Margin.Right = 3;
			// This centres the icon vertically by setting the top margin to half the height the
			// parent has left over. With a 24-high container and this 15-high icon, the margin is
			// (24 - 15) / 2 = 4.5. view.Parent must be non-null here.
			view.Css.Margin.Top = new Length.BindingLengthRequest(view.Parent.Height, view.Height, (ph, vh) => (ph - vh) / 2);
			view.Css.BackgroundImagePath = "Images/Alex/Alex-Head-Smiling.png";

			return Task.CompletedTask;
		}
	}

	/// <summary>Style Rules of Common</summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", "ChatButton .chat-text")]
	[CssBody("width: calc(\"Content\"); height: calc(\"Content\"); padding-top: 3px; font-size: 12px; font-weight: 500; color: #3A1251; margin-top: calc(\"view.Parent.Height,view.Height,(ph,vh)=>(ph-vh)/2\");")]
	internal class ChatButtonChatTextCssRule : CssRule
	{
		/// <summary>
		/// As with the other ChatButton rules, only the ChatButton ancestor is tested; the
		/// chat-text class is not.
		/// </summary>
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.ChatButton>(view);
			if (view == null)
				return false;


			return true;
		}

		public override Task Apply(View view)
		{
			// The text is sized to its content in both directions, so its own height feeds the
			// centring margin below.
			view.Css.Height = Length.AutoStrategy.Content;
			view.Css.Width = Length.AutoStrategy.Content;
			view.Css.Font.Size = 12.0f;
			// The body's font-weight of 500 becomes Bold = false, since this code only chooses
			// bold or not bold.
			view.Css.Font.Bold = false;
			view.Css.Padding.Top = 3;
			// This uses the same centring formula as the icon, applied to the content-sized
			// height. A 24-high parent and an 18-high text give (24 - 18) / 2 = 3. The 3 of top
			// padding sits inside the text's own height, so it moves the text down within the box
			// rather than moving the box.
			view.Css.Margin.Top = new Length.BindingLengthRequest(view.Parent.Height, view.Height, (ph, vh) => (ph - vh) / 2);
			view.Css.TextColor = "#3A1251";

			return Task.CompletedTask;
		}
	}

}
