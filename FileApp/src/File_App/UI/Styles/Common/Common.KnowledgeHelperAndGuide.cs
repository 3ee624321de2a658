/*
 * Holds the style rules for the KnowledgeHelper module, for the navigation bar and map blocks of
 * WordListFullMap, and for the Guide page. Every class has a Matches test and an Apply method that
 * writes the rule's stylesheet values onto the view's Css. Matches walks up the view tree. Each
 * lookup replaces the current view with the ancestor it found, so the next lookup starts from
 * there, and the ancestors must nest in the order the selector lists them. Dark styling comes in
 * two forms: a "dark-mode" class on an ancestor, or a Page whose pseudo state holds "dark". Each
 * dark rule appears once for each form, with the same values. Several Apply methods bind lengths
 * to the size or position of another view, so that view must be reachable when Apply runs.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
	[Zebble.Services.CssBody("height: 12px; width: 12px; border-radius: 2px;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:49", "KnowledgeHelper .pixel")]
	class KnowledgeHelperPixelCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Accepts any view that has a KnowledgeHelper ancestor. The reassigned view is used only
		/// for the null check, and the result is true as soon as that ancestor exists.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View view)
		{
			// Gives a fixed 12 by 12 square, and the radius of 2 rounds its corners. Apply does no
			// asynchronous work and returns an already completed task.
			view.Css.Height = 12;
			view.Css.Width = 12;
			view.Css.BorderRadius = 2;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Styles each Canvas inside a KnowledgeHelper with a 3 horizontal margin and a top margin that
	/// centres it vertically in its parent.
	/// </summary>
	[Zebble.Services.CssBody("margin: 0 3px; margin-top: calc(\"view.Parent.Height,view.Height,(ph,vh) => (ph-vh)/2\");")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:53", "KnowledgeHelper Canvas")]
	class KnowledgeHelperCanvasCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Canvas)untypedView;
			// Sets left and right to 3 and top and bottom to 0. The binding on the next line then
			// replaces the top margin, so it must stay after this call or the vertical 0 would
			// win. The binding computes top as (parent height - own height) / 2. For example, a 30
			// high canvas in a 40 high parent gets a top margin of 5. It reads Parent, so the
			// canvas needs a parent when this runs.
			Zebble.StylesheetPropertyExtensions.Margin(view.Css, all: null, horizontal: 3, vertical: 0, top: null, right: null, bottom: null, left: null);
			((Zebble.View)view).Css.Margin.Top = new Length.BindingLengthRequest(((Zebble.View)view).Parent.Height, ((Zebble.View)view).Height, (ph, vh) => (ph - vh) / 2);
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// This is one of four colour rules for the Canvas states known, tolearn, uncover and current.
	/// Each needs the view to be a Canvas that carries that class and sits inside a
	/// KnowledgeHelper.
	/// </summary>
	[Zebble.Services.CssBody("background-color: #32BDD2;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:53", "KnowledgeHelper Canvas.known")]
	class KnowledgeHelperCanvasKnownCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The type and class tests come first and return false before any ancestor lookup is
			// made.
			if (!(view is Zebble.Canvas))
				return false;
			if (!CssRule.HasClass(view, "known"))
				return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Canvas)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#32BDD2";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Has the same shape as the known rule. The dark tolearn rules further down set this same
	/// colour value.
	/// </summary>
	[Zebble.Services.CssBody("background-color: #AE24F6;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:49", "KnowledgeHelper Canvas.tolearn")]
	class KnowledgeHelperCanvasTolearnCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.Canvas))
				return false;
			if (!CssRule.HasClass(view, "tolearn"))
				return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Canvas)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#AE24F6";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the colour for uncover outside dark styling. The dark uncover rules below set a
	/// different colour for the same selector when a dark ancestor is present.
	/// </summary>
	[Zebble.Services.CssBody("background-color: #D9DDED;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:55", "KnowledgeHelper Canvas.uncover")]
	class KnowledgeHelperCanvasUncoverCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.Canvas))
				return false;
			if (!CssRule.HasClass(view, "uncover"))
				return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Canvas)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#D9DDED";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the colour for the current state. No dark counterpart appears here, so this value is
	/// used in both modes.
	/// </summary>
	[Zebble.Services.CssBody("background-color: #3A1251;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:55", "KnowledgeHelper Canvas.current")]
	class KnowledgeHelperCanvasCurrentCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.Canvas))
				return false;
			if (!CssRule.HasClass(view, "current"))
				return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Canvas)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#3A1251";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Styles a text label inside a KnowledgeHelper. Its width follows its content, it uses 10 size
	/// Poppins Light at 0.8 opacity with a 10 right margin, and it is centred vertically like the
	/// canvases.
	/// </summary>
	[Zebble.Services.CssBody("width: calc(\"Content\"); margin-top: calc(\"view.Parent.Height,view.Height,(ph,vh) => (ph-vh)/2\"); margin-right: 10px; font-size: 10px; vertical-align: middle; font-family: \"Poppins-Light.otf#Poppins\"; opacity: 0.8;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:49", "KnowledgeHelper TextView")]
	class KnowledgeHelperTextViewCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			// The cast expects a TextView. The margin binding reads Parent, so the label needs a
			// parent at this point. The vertical-align: middle from the stylesheet is written as
			// TextAlignment Middle.
			var view = (Zebble.TextView)untypedView;
			((Zebble.View)view).Css.Width = Length.AutoStrategy.Content;
			((Zebble.View)view).Css.Font.Size = 10f;
			((Zebble.View)view).Css.Font.Name = "Poppins-Light.otf#Poppins";
			((Zebble.View)view).Css.Margin.Top = new Length.BindingLengthRequest(((Zebble.View)view).Parent.Height, ((Zebble.View)view).Height, (ph, vh) => (ph - vh) / 2);
			((Zebble.View)view).Css.Margin.Right = 10;
			((Zebble.View)view).Css.TextAlignment = Alignment.Middle;
			((Zebble.View)view).Css.Opacity = 0.8f;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Styles the Close control as a 20 by 20 box with 3 padding on every side. It is centred
	/// vertically in its parent with the same (ph - vh) / 2 binding, so a 36 high parent gives a
	/// top margin of 8.
	/// </summary>
	[Zebble.Services.CssBody("margin-top: calc(\"view.Parent.Height,view.Height,(ph,vh) => (ph-vh)/2\"); width: 20px; height: 20px; padding: 3px;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:59", "KnowledgeHelper #Close")]
	class KnowledgeHelperCloseCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View view)
		{
			view.Css.Height = 20;
			view.Css.Width = 20;
			Zebble.StylesheetPropertyExtensions.Padding(view.Css, 3);
			// The binding is set last, and only Margin.Top changes here, so no other margin value
			// overwrites it.
			view.Css.Margin.Top = new Length.BindingLengthRequest(view.Parent.Height, view.Height, (ph, vh) => (ph - vh) / 2);
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Sets the text colour of an UpgradeButton in the navigation bar of WordListFullMap when an
	/// ancestor carries the dark-mode class.
	/// </summary>
	[Zebble.Services.CssBody("color: #3A1251;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:49", ".dark-mode WordListFullMap NavigationBar UpgradeButton")]
	class DarkModeWordListFullMapNavigationBarUpgradeButtonCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The lookups go from the innermost outward: first a NavigationBar, then a
			// WordListFullMap above that bar, then a dark-mode holder above the page. Each search
			// starts from the ancestor the previous one returned, so a dark-mode class that sits
			// only between the bar and the page does not satisfy the last step.
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.NavigationBar>(view); if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordListFullMap>(view); if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode"); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (global::UpgradeButton)untypedView;
			((Zebble.View)view).Css.TextColor = (Zebble.Color)"#3A1251";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives the same result as the rule above, except that the dark signal is a Page ancestor
	/// whose PseudoCssState contains "dark".
	/// </summary>
	[Zebble.Services.CssBody("color: #3A1251;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:49", "Page:dark WordListFullMap NavigationBar UpgradeButton")]
	class PageDarkWordListFullMapNavigationBarUpgradeButtonCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.NavigationBar>(view); if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordListFullMap>(view); if (view is null) return false;
			// The walk starts at the page's parent. The loop stops at the first Page whose pseudo
			// state has "dark" as a whole word, compared case-sensitively. For any other view it
			// steps up, and it returns false once the next parent is null. A null start also
			// returns false, because null is not a Page and the body tests for null before
			// stepping.
			view = view.parent;
			while (view is not Zebble.Page || !view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) if (view is null || (view = view.parent) == null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (global::UpgradeButton)untypedView;
			((Zebble.View)view).Css.TextColor = (Zebble.Color)"#3A1251";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives a KnowledgeMapBlock within WordListFullMap a dark fill and a 1 pixel border when a
	/// dark-mode ancestor is present.
	/// </summary>
	[Zebble.Services.CssBody("background: #333333; border: 1px solid #191919;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:64", ".dark-mode WordListFullMap KnowledgeMapBlock")]
	class DarkModeWordListFullMapKnowledgeMapBlockCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Only the page and the dark-mode holder are looked up here. Apply then casts the view
			// to KnowledgeMapBlock.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordListFullMap>(view); if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode"); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (global::UI.Modules.KnowledgeMapBlock)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#333333";
			((Zebble.View)view).Css.Border = new Border(1, (Zebble.Color)"#191919");
			return Task.CompletedTask;
		}
	}

	[Zebble.Services.CssBody("background: #333333; border: 1px solid #191919;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:64", "Page:dark WordListFullMap KnowledgeMapBlock")]
	class PageDarkWordListFullMapKnowledgeMapBlockCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.WordListFullMap>(view); if (view is null) return false;
			// Uses the same upward search as the other Page:dark rules, starting from the parent
			// of the WordListFullMap.
			view = view.parent;
			while (view is not Zebble.Page || !view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) if (view is null || (view = view.parent) == null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (global::UI.Modules.KnowledgeMapBlock)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#333333";
			((Zebble.View)view).Css.Border = new Border(1, (Zebble.Color)"#191919");
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives a KnowledgeHelper under dark-mode a dark fill and a 1 pixel border. The border uses
	/// the same colour value as the tolearn canvases.
	/// </summary>
	[Zebble.Services.CssBody("background-color: #191919; border: 1px solid #AE24F6;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:65", ".dark-mode KnowledgeHelper")]
	class DarkModeKnowledgeHelperCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The only requirement is a dark-mode ancestor. Apply then casts the view to
			// KnowledgeHelper.
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode"); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (global::UI.Modules.KnowledgeHelper)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#191919";
			((Zebble.View)view).Css.Border = new Border(1, (Zebble.Color)"#AE24F6");
			return Task.CompletedTask;
		}
	}

	[Zebble.Services.CssBody("background-color: #191919; border: 1px solid #AE24F6;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:65", "Page:dark KnowledgeHelper")]
	class PageDarkKnowledgeHelperCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// The search starts at the view's own parent, so the dark Page must be above the
			// KnowledgeHelper itself.
			view = view.parent;
			while (view is not Zebble.Page || !view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) if (view is null || (view = view.parent) == null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (global::UI.Modules.KnowledgeHelper)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#191919";
			((Zebble.View)view).Css.Border = new Border(1, (Zebble.Color)"#AE24F6");
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Repeats the tolearn colour for the dark-mode case, so tolearn canvases keep the same fill in
	/// both modes.
	/// </summary>
	[Zebble.Services.CssBody("background-color: #AE24F6;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:49", ".dark-mode KnowledgeHelper Canvas.tolearn")]
	class DarkModeKnowledgeHelperCanvasTolearnCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.Canvas))
				return false;
			if (!CssRule.HasClass(view, "tolearn"))
				return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			// The dark-mode holder is searched from the KnowledgeHelper upward, not from the
			// canvas.
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode"); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Canvas)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#AE24F6";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark twin of the rule above. It first needs a tolearn Canvas in a KnowledgeHelper,
	/// then a dark Page above that helper.
	/// </summary>
	[Zebble.Services.CssBody("background-color: #AE24F6;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:49", "Page:dark KnowledgeHelper Canvas.tolearn")]
	class PageDarkKnowledgeHelperCanvasTolearnCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.Canvas))
				return false;
			if (!CssRule.HasClass(view, "tolearn"))
				return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			view = view.parent;
			while (view is not Zebble.Page || !view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) if (view is null || (view = view.parent) == null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Canvas)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#AE24F6";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Swaps the uncover fill for a darker value when the KnowledgeHelper sits under a dark-mode
	/// ancestor.
	/// </summary>
	[Zebble.Services.CssBody("background-color: #4E4F54;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:69", ".dark-mode KnowledgeHelper Canvas.uncover")]
	class DarkModeKnowledgeHelperCanvasUncoverCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.Canvas))
				return false;
			if (!CssRule.HasClass(view, "uncover"))
				return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode"); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Canvas)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#4E4F54";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The Page:dark twin of the dark uncover rule. It walks up from the helper's parent in the
	/// same way as the other Page:dark rules.
	/// </summary>
	[Zebble.Services.CssBody("background-color: #4E4F54;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:69", "Page:dark KnowledgeHelper Canvas.uncover")]
	class PageDarkKnowledgeHelperCanvasUncoverCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.Canvas))
				return false;
			if (!CssRule.HasClass(view, "uncover"))
				return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.KnowledgeHelper>(view); if (view is null) return false;
			view = view.parent;
			while (view is not Zebble.Page || !view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) if (view is null || (view = view.parent) == null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Canvas)untypedView;
			((Zebble.View)view).Css.BackgroundColor = (Zebble.Color)"#4E4F54";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Styles Guide text as centred Poppins Medium at size 14. It is fully transparent at opacity
	/// 0, so it cannot be seen until something raises its opacity.
	/// </summary>
	[Zebble.Services.CssBody("opacity: 0; text-align: center; font-family: \"Poppins-Medium.otf#Poppins\"; font-size: 14px;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:49", "Guide TextView")]
	class GuideTextViewCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Guide>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)untypedView;
			((Zebble.View)view).Css.Font.Name = "Poppins-Medium.otf#Poppins";
			((Zebble.View)view).Css.Font.Size = 14f;
			((Zebble.View)view).Css.Opacity = 0f;
			((Zebble.View)view).Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Lets GuideText grow with its content and leaves a 20 margin below it. Matches accepts any
	/// view inside a Guide.
	/// </summary>
	[Zebble.Services.CssBody("height: calc(\"Content\"); margin-bottom: 20px;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:71", "Guide #GuideText")]
	class GuideGuideTextCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Guide>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View view)
		{
			view.Css.Height = Length.AutoStrategy.Content;
			view.Css.Margin.Bottom = 20;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Styles the tooltip box as 200 wide with a white fill and a corner radius of 3. Its 40 top
	/// padding equals how far the AlexIcon reaches into it, as traced below.
	/// </summary>
	[Zebble.Services.CssBody("width: 200px; padding: 40px 8px 2px 8px; background: #FFFFFF; border-radius: 3px;")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:71", "Guide #TooltipContainer")]
	class GuideTooltipContainerCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Guide>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View view)
		{
			view.Css.Width = 200;
			// Sets padding to top 40, right 8, bottom 2 and left 8.
			Zebble.StylesheetPropertyExtensions.Padding(view.Css, top: 40, right: 8, bottom: 2, left: 8, horizontal: null, vertical: null, all: null);
			view.Css.BackgroundColor = (Zebble.Color)"#FFFFFF";
			view.Css.BorderRadius = 3;
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Places the 60 by 60 icon image so that it hangs over the top left corner of the Guide's
	/// TooltipContainer.
	/// </summary>
	[Zebble.Services.CssBody("background-image: url(images/Alex/smile.png); width: 60px; height: 60px; X: calc(\"view.FindParent<Guide>().TooltipContainer.X, (tx) => tx - 20F\"); Y: calc(\"view.FindParent<Guide>().TooltipContainer.Y, (ty) => ty - 20F\");")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:71", "Guide #AlexIcon")]
	class GuideAlexIconCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Guide>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View view)
		{
			view.Css.Height = 60;
			view.Css.Width = 60;
			// X and Y track the TooltipContainer's position minus 20. The 60 square icon therefore
			// starts 20 above and left of the container's corner, and its lower edge lands 40
			// below the container's top, which is the depth of the top padding. For example, a
			// container at (50, 100) puts the icon at (30, 80) with its bottom at 140. Matches has
			// already made sure a Guide ancestor exists for FindParent, and that Guide's
			// TooltipContainer must be set by this point.
			view.Css.X = new Length.BindingLengthRequest(((Zebble.View)view.FindParent<global::UI.Pages.Guide>().TooltipContainer).X, (tx) => tx - 20F);
			view.Css.Y = new Length.BindingLengthRequest(((Zebble.View)view.FindParent<global::UI.Pages.Guide>().TooltipContainer).Y, (ty) => ty - 20F);
			view.Css.BackgroundImagePath = "images/Alex/smile.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Centres the Triangle horizontally on the TooltipContainer.
	/// </summary>
	[Zebble.Services.CssBody("X: calc(\"view.FindParent<Guide>().TooltipContainer.X, view.FindParent<Guide>().TooltipContainer.Width, view.Width, (tx, tw, vw) => tx + (tw /2) - vw / 2\");")]
	[EscapeGCop("Auto-generated")]
	[Zebble.Services.CssSelector("App.UI/Styles/Templates/Basics.scss:71", "Guide #Triangle")]
	class GuideTriangleCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Guide>(view); if (view is null) return false;
			return true;
		}

		public override Task Apply(Zebble.View view)
		{
			// Computes tx + tw / 2 - vw / 2. With the container at X 20, a width of 200 and a 16
			// wide triangle, X = 20 + 100 - 8 = 112. The binding reads both sizes, and only X is
			// set here.
			view.Css.X = new Length.BindingLengthRequest(((Zebble.View)view.FindParent<global::UI.Pages.Guide>().TooltipContainer).X, ((Zebble.View)view.FindParent<global::UI.Pages.Guide>().TooltipContainer).Width, view.Width, (tx, tw, vw) => tx + (tw / 2) - vw / 2);
			return Task.CompletedTask;
		}
	}
}
