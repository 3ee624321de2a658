/*
 * Styles the search module, the login page, the personalise module's info text and GoogleUI
 * containers, with one CssRule subclass per selector. Each class's attributes hold the selector
 * and its declaration text, and its two overrides put that selector into code. Matches walks up
 * from the view through its ancestors to check the selector's context. Apply writes the
 * declarations onto view.Css as typed properties. Apply does no checking of its own, so it relies
 * on Matches having accepted the view. The rules share no state, and every Apply finishes
 * synchronously and returns an already completed task.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using global::UI.Modules;
using global::UI.Pages;

/// <summary>
/// Auto-generated class containing Styles for App.UI/Styles/Templates/NavBarPage.scss
/// </summary>
namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Turns info text grey when the view has a PersonaliseModule above it and some Page further up
	/// carries the dark pseudo state.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Page:dark PersonaliseModule .info-text")]
	[CssBody("color: #BFBFBF;")]
	class PageDarkPersonaliseModuleInfoTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Without a PersonaliseModule ancestor the rule can never match, so it stops here.
			view = view.FindParentByType<PersonaliseModule>();
			if (view == null) return false;
			// The search starts above the module, so the dark Page must enclose the module,
			// following the order of the selector's parts.
			view = view.parent;
			while (view != null)
			{
				// A Page without dark does not end the walk, so an outer dark Page still matches;
				// the first Page whose pseudo state holds the whole word dark returns true.
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) return true;
				view = view.parent;
			}
			// Reaching the root without finding a dark Page means no match.
			return false;
		}

		public override Task Apply(View view)
		{
			view.Css.TextColor = "#BFBFBF";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives the search input's container a 50px rounded white box with margins on every side.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:26", "SearchModule #InputContainer")]
	[CssBody("height: 50px; background-color: white; border-radius: 10px; margin: 15px;")]
	class SearchModuleInputContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only ancestry is tested here, so any view that has a SearchModule above it passes.
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 50;
			// Margin(all: 15) sets all four sides, so the 50px box takes up 80px of vertical space
			// in its parent.
			view.Css.Margin(all: 15);
			view.Css.BackgroundColor = Colors.White;
			view.Css.BorderRadius = 10.0f;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:26", "SearchModule #SearchInput")]
	[CssBody("width: 90%; height: 50px; color: #333333; text-align: left; vertical-align: middle; padding: 10px; background-color: transparent; border: 0; font-size: 17pt; color: #32BDD2; border-radius: 0;")]
	class SearchModuleSearchInputCssRule : CssRule
	{
		/// <summary>
		/// Same ancestor test as the container rule: a SearchModule must be above the view.
		/// </summary>
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 50;
			// The width is relative to the parent; in a 400px-wide container the input is 360px
			// wide.
			view.Css.Width = 90.Percent();
			view.Css.Font.Size = 17.0f;
			view.Css.Padding(all: 10);
			// Properties are set in order, so the text colour left on the view is the one assigned
			// last, #32BDD2.
			view.Css.TextColor = "#333333";
			view.Css.TextAlignment = Alignment.Left;
			view.Css.TextAlignment = Alignment.Left;
			// A transparent background and no border let the enclosing container's fill, white or
			// #191919 in dark mode, show through.
			view.Css.BackgroundColor = Colors.Transparent;
			view.Css.Border = 0;
			view.Css.TextColor = "#32BDD2";
			view.Css.BorderRadius = 0.0f;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:26", "SearchModule .primary")]
	[CssBody("height: calc(\"content\");")]
	class SearchModulePrimaryCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The typed form of calc("content"): the height follows the content instead of a fixed
			// pixel value.
			view.Css.Height = Length.AutoStrategy.Content;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:26", "SearchModule #Rank")]
	[CssBody("height: 15px;")]
	class SearchModuleRankCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// A fixed 15px row height for the rank line inside the search module.
			view.Css.Height = 15;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:26", "SearchModule .annotation")]
	[CssBody("height: 15px;")]
	class SearchModuleAnnotationCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The annotation line gets the same fixed 15px height as the rank.
			view.Css.Height = 15;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "SearchModule .clear-container")]
	[CssBody("height: 100%; padding-top: 18px;")]
	class SearchModuleClearContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Full parent height, with 18px of top padding so the content sits lower in the box.
			view.Css.Height = 100.Percent();
			view.Css.Padding.Top = 18;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:29", "SearchModule .clear-container #ClearSearch")]
	[CssBody("width: 18px; height: 18px;")]
	class SearchModuleClearContainerClearSearchCssRule : CssRule
	{
		/// <summary>
		/// Matches the clear-search icon only when it is nested in a clear-container that is itself
		/// inside a SearchModule.
		/// </summary>
		public override bool Matches(View view)
		{
			// The clear-container is found first and the SearchModule is searched for above it, so
			// a clear-container that encloses the module does not count.
			view = view.FindParentByCssClass("clear-container");
			if (view == null) return false;
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Sets an 18px square, which equals the container's top padding.
			view.Css.Height = 18;
			view.Css.Width = 18;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "SearchModule #RecentTitle")]
	[CssBody("font-size: 14px; color: #BFBFBF; margin-left: 15px; margin-top: 10px;")]
	class SearchModuleRecentTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Small grey heading, inset 15px from the left to line up with the input container's
			// margin.
			view.Css.Font.Size = 14.0f;
			view.Css.Margin.Left = 15;
			view.Css.Margin.Top = 10;
			view.Css.TextColor = "#BFBFBF";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:31", "SearchModule #ClearRecent")]
	[CssBody("text-align: right; margin-right: 15px; margin-top: 10px; color: #BFBFBF; font-size: 14px;")]
	class SearchModuleClearRecentCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 14.0f;
			view.Css.Margin.Right = 15;
			view.Css.Margin.Top = 10;
			// Right alignment, a 15px right margin and a 10px top margin mirror the
			// recent-searches title on the opposite side.
			view.Css.TextAlignment = Alignment.Right;
			view.Css.TextColor = "#BFBFBF";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:31", "SearchModule #List #RecentList .list-item")]
	[CssBody("border-color: #eee; border-bottom-width: 1px; border-top-width: 0; height: 60px;")]
	class SearchModuleListRecentListListItemCssRule : CssRule
	{
		/// <summary>
		/// Requires the ancestors in the order RecentList, then List, then SearchModule, each
		/// searched for from the previous hit.
		/// </summary>
		public override bool Matches(View view)
		{
			// The list-item class of the view itself is not tested here; only the enclosing chain
			// is checked.
			view = view.FindParentById("RecentList");
			if (view == null) return false;
			view = view.FindParentById("List");
			if (view == null) return false;
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 60;
			view.Css.Border.Color = "#eee";
			// Bottom border only, so stacked items share a single 1px divider instead of doubling
			// it where they meet.
			view.Css.Border.Bottom = 1;
			view.Css.Border.Top = 0;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:31", "SearchModule #List #RecentList .list-item #ViewButton")]
	[CssBody("width: 30px; height: 40px; padding: 7px;")]
	class SearchModuleListRecentListListItemViewButtonCssRule : CssRule
	{
		/// <summary>
		/// Adds a list-item ancestor below the same RecentList, List and SearchModule chain.
		/// </summary>
		public override bool Matches(View view)
		{
			view = view.FindParentByCssClass("list-item");
			if (view == null) return false;
			view = view.FindParentById("RecentList");
			if (view == null) return false;
			view = view.FindParentById("List");
			if (view == null) return false;
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 40;
			view.Css.Width = 30;
			// Seven pixels of padding on every side of the 30 by 40 button.
			view.Css.Padding(all: 7);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:31", "SearchModule .recentRow")]
	[CssBody("margin-top: 10px;")]
	class SearchModuleRecentRowCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Spaces each recent-search row 10px from the one above.
			view.Css.Margin.Top = 10;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:31", "SearchModule .removeRecent")]
	[CssBody("background-image: url(images/icons/black/x.png); text-align: right; margin-right: 15px; width: 20px; height: 20px; opacity: 0.4;")]
	class SearchModuleRemoveRecentCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		/// <summary>
		/// The remove icon is a 20px square drawn at 0.4 opacity from the black icon set; the two
		/// dark rules further down swap in the white image.
		/// </summary>
		public override Task Apply(View view)
		{
			view.Css.Height = 20;
			view.Css.Width = 20;
			view.Css.Margin.Right = 15;
			view.Css.TextAlignment = Alignment.Right;
			view.Css.Opacity = 0.4f;
			view.Css.BackgroundImagePath = "images/icons/black/x.png";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:31", "SearchModule #EmptyTemplateTitle")]
	[CssBody("margin-top: 20px; height: 100px; text-align: center; vertical-align: middle; font-size: 26px; opacity: 0.4; background-image: url(images/SearchBackground.png); background-position: center; background-size: contain;")]
	class SearchModuleEmptyTemplateTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Fit keeps the whole image visible, the typed form of background-size: contain.
			view.Css.BackgroundImageStretch = Zebble.Stretch.Fit;
			view.Css.Height = 100;
			view.Css.Font.Size = 26.0f;
			view.Css.Margin.Top = 20;
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.Opacity = 0.4f;
			// Middle alignment is the typed form of background-position: center.
			view.Css.BackgroundImageAlignment = Alignment.Middle;
			view.Css.BackgroundImagePath = "images/SearchBackground.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Dark-mode background for the search input container.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", ".dark-mode SearchModule #InputContainer")]
	[CssBody("background-color: #191919;")]
	class DarkModeSearchModuleInputContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The module is found first and dark-mode is searched for above it, so the class must
			// be on an ancestor of the SearchModule, not inside it.
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			view = view.FindParentByCssClass("dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#191919";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Twin of the .dark-mode rule that depends on a dark Page pseudo state instead of a class;
	/// either route gives the same #191919 fill.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Page:dark SearchModule #InputContainer")]
	[CssBody("background-color: #191919;")]
	class PageDarkSearchModuleInputContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The walk for a dark Page starts at the module's parent, so the Page must enclose the
			// module.
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) return true;
				view = view.parent;
			}
			return false;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#191919";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Replaces the black remove icon with the white one under a dark-mode ancestor of the module.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:33", ".dark-mode SearchModule .removeRecent")]
	[CssBody("background-image: url(images/icons/white/x.png);")]
	class DarkModeSearchModuleRemoveRecentCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			view = view.FindParentByCssClass("dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "images/icons/white/x.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Gives the remove icon the same white image when a dark Page, not a class, encloses the
	/// module.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:33", "Page:dark SearchModule .removeRecent")]
	[CssBody("background-image: url(images/icons/white/x.png);")]
	class PageDarkSearchModuleRemoveRecentCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<SearchModule>();
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) return true;
				view = view.parent;
			}
			return false;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "images/icons/white/x.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Needs no SearchModule: any RecentList with a dark-mode ancestor gets darker item borders.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", ".dark-mode #RecentList .list-item")]
	[CssBody("border-color: #232323;")]
	class DarkModeRecentListListItemCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// RecentList first, then dark-mode above it, so the dark-mode class must sit outside
			// the list.
			view = view.FindParentById("RecentList");
			if (view == null) return false;
			view = view.FindParentByCssClass("dark-mode");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Border.Color = "#232323";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// Page-state counterpart of the dark list-item border rule, again without a SearchModule
	/// requirement.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Page:dark #RecentList .list-item")]
	[CssBody("border-color: #232323;")]
	class PageDarkRecentListListItemCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// As in the other dark-page rules, the Page is searched for only above the RecentList
			// that was found.
			view = view.FindParentById("RecentList");
			if (view == null) return false;
			view = view.parent;
			while (view != null)
			{
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) return true;
				view = view.parent;
			}
			return false;
		}

		public override Task Apply(View view)
		{
			view.Css.Border.Color = "#232323";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:35", "Login #CheckEmail")]
	[CssBody("font-size: 19px; margin-bottom: 10px; margin-top: 15px;")]
	class LoginCheckEmailCssRule : CssRule
	{
		/// <summary>
		/// Every Login rule checks only that a Login sits somewhere above the view.
		/// </summary>
		public override bool Matches(View view)
		{
			view = view.FindParentByType<Login>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Gap above and below the check-email text, larger below the email field than above
			// it.
			view.Css.Font.Size = 19.0f;
			view.Css.Margin.Bottom = 10;
			view.Css.Margin.Top = 15;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Login #txtEmail")]
	[CssBody("margin-bottom: 30px; color: #3A1251;")]
	class LoginTxtEmailCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<Login>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The 30px bottom margin separates the email field from whatever follows it.
			view.Css.Margin.Bottom = 30;
			view.Css.TextColor = "#3A1251";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:37", "Login #txtResendCode")]
	[CssBody("margin-top: 20px; color: #3A1251;")]
	class LoginTxtResendCodeCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<Login>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// The resend-code text uses the same colour as the email field, 20px below the content
			// above it.
			view.Css.Margin.Top = 20;
			view.Css.TextColor = "#3A1251";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", "Login #Pin")]
	[CssBody("width: 60%; padding: 8px;")]
	class LoginPinCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<Login>();
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			// Sixty percent of the parent's width; in a 400px-wide form the pin field is 240px.
			view.Css.Width = 60.Percent();
			view.Css.Padding(all: 8);
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:39", "Login PrimaryButton")]
	[CssBody("width: 60%;")]
	class LoginPrimaryButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<Login>();
			if (view == null) return false;
			return true;
		}

		/// <summary>
		/// Apply reads the view as a PrimaryButton through As&lt;PrimaryButton&gt;() and then sets
		/// only its width.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			var view = untypedView.As<PrimaryButton>();
			// Matches the pin field's 60 percent width, so the button lines up with it.
			view.Css.Width = 60.Percent();
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:6", ".GoogleUI")]
	[CssBody("background-color: yellow;")]
	class GoogleUICssRule : CssRule
	{
		/// <summary>
		/// Returns true for every view, with no ancestor or class test.
		/// </summary>
		public override bool Matches(View view)
		{
			return true;
		}

		public override Task Apply(View view)
		{
			// Sets a yellow background on whatever view this rule is applied to.
			view.Css.BackgroundColor = Colors.Yellow;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/NavBarPage.scss:41", ".GoogleUI Button")]
	[CssBody("background-color: red;")]
	class GoogleUIButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Only a GoogleUI class on an ancestor is required; no type check happens here.
			view = view.FindParentByCssClass("GoogleUI");
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			// The view is read as a Zebble.Button before its background is set to red.
			var view = untypedView.As<Zebble.Button>();
			view.Css.BackgroundColor = Colors.Red;
			return Task.CompletedTask;
		}
	}

}
