/*
 * Swaps dark-theme icons to white images on the Preferences and ChallengeTypeSettings pages. Each
 * class is a CssRule. Its Matches walks up the view tree from the candidate view, and its Apply
 * sets Css.BackgroundImagePath to one file under Images/Icons/white. Rules come in two matching
 * shapes: the '.dark-mode' shape looks for an ancestor above the page that carries the dark-mode
 * Css class, and the 'Page:dark' shape looks for an enclosing Page whose pseudo state includes the
 * word dark. Matches and Apply share no state, and Apply checks nothing, so it changes any view it
 * is handed.
 */
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// This is the only help-circle rule in the group and has only the 'Page:dark' shape; every
	/// other icon here also has a '.dark-mode' rule.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:4", @"Page:dark ChallengeTypeSettings .icon-help-circle")]
	[CssBody("background-image: url(\"Images/Icons/white/help-circle.png\");")]
	class PageDarkChallengeTypeSettingsIconHelpCircleCssRule : CssRule
	{
		/// <summary>
		/// Returns true only when the view sits inside a ChallengeTypeSettings and some Page above
		/// that one is in the dark pseudo state. Only ancestors are examined: nothing here reads
		/// the view's own classes, so the .icon-help-circle part of the selector is not tested in
		/// this method.
		/// </summary>
		public override bool Matches(View view)
		{
			// Rebinds the parameter to the nearest ChallengeTypeSettings ancestor, and a view
			// outside such a page fails at once.
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			// The walk starts at the parent, so the ChallengeTypeSettings view itself is never
			// taken as the dark Page even if it is one; only Pages strictly above it count.
			view = view.parent;
			// Climbs one parent per pass until it finds a dark Page or passes the root. Example:
			// the view gives ChallengeTypeSettings S, S.parent is a plain container C, and
			// C.parent is Page P with PseudoCssState "dark", so the loop breaks and the method
			// returns true. If P's state lacked dark and P had no parent, the next pass would see
			// null and return false.
			while(true) {
				if (view is null)return false;
				// Both tests are needed. A non-Page ancestor with a dark state does not stop the
				// walk, and a Page without the word dark is stepped over so that an outer dark
				// Page can still match.
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			// Reached only through the break, that is, once a dark Page has been found.
			return true;
		}

		/// <summary>
		/// Sets the image synchronously and returns an already finished task. The path is the same
		/// as the url in the CssBody attribute, so a change to one should be made to the other.
		/// </summary>
		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/help-circle.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// The '.dark-mode' shape: matches when a Preferences ancestor exists and an element with the
	/// dark-mode Css class lies above it.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", @".dark-mode Preferences .icon-tool")]
	[CssBody("background-image: url(\"Images/Icons/white/tool.png\");")]
	class DarkModePreferencesIconToolCssRule : CssRule
	{
		/// <summary>
		/// Two lookups in sequence, first the page type and then the Css class searched from that
		/// page. A dark-mode class set only on views between the icon and Preferences is therefore
		/// not seen.
		/// </summary>
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			// The result replaces the page reference and is used only for the null test, so it
			// does not matter which ancestor carries the class.
			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/tool.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Same two-step test as the Preferences tool rule, keyed on ChallengeTypeSettings instead;
	/// both set tool.png.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", @".dark-mode ChallengeTypeSettings .icon-tool")]
	[CssBody("background-image: url(\"Images/Icons/white/tool.png\");")]
	class DarkModeChallengeTypeSettingsIconToolCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/tool.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Matches independently of the '.dark-mode' tool rule. A view that meets both conditions is
	/// matched by both, and both set the same tool.png, so their order has no visible effect.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", @"Page:dark Preferences .icon-tool")]
	[CssBody("background-image: url(\"Images/Icons/white/tool.png\");")]
	class PageDarkPreferencesIconToolCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			// Starts at the Preferences view's parent, not at the Preferences view itself.
			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/tool.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Its Matches is identical to the help-circle rule's; only the image path differs.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", @"Page:dark ChallengeTypeSettings .icon-tool")]
	[CssBody("background-image: url(\"Images/Icons/white/tool.png\");")]
	class PageDarkChallengeTypeSettingsIconToolCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/tool.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// The four info rules cover each of the two pages under each of the two dark conditions, and
	/// all of them set info.png.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @".dark-mode Preferences .icon-info")]
	[CssBody("background-image: url(\"Images/Icons/white/info.png\");")]
	class DarkModePreferencesIconInfoCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			// Fails when no dark-mode class is found at or above the Preferences page, even if the
			// page sits under a dark Page; that case is left to the Page:dark info rule.
			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/info.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// ChallengeTypeSettings counterpart of the rule above, with the same two lookups in the same
	/// order.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @".dark-mode ChallengeTypeSettings .icon-info")]
	[CssBody("background-image: url(\"Images/Icons/white/info.png\");")]
	class DarkModeChallengeTypeSettingsIconInfoCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/info.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Returns false once the walk above Preferences runs past the root without meeting a dark
	/// Page.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @"Page:dark Preferences .icon-info")]
	[CssBody("background-image: url(\"Images/Icons/white/info.png\");")]
	class PageDarkPreferencesIconInfoCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/info.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// A view inside ChallengeTypeSettings under a dark Page matches here even if no dark-mode
	/// class exists anywhere on its path.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @"Page:dark ChallengeTypeSettings .icon-info")]
	[CssBody("background-image: url(\"Images/Icons/white/info.png\");")]
	class PageDarkChallengeTypeSettingsIconInfoCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/info.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Feather rules follow the same four-way split; this one needs a Preferences ancestor with a
	/// dark-mode class above it.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @".dark-mode Preferences .icon-feather")]
	[CssBody("background-image: url(\"Images/Icons/white/feather.png\");")]
	class DarkModePreferencesIconFeatherCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/feather.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// A dark-mode class placed below the page, between it and the icon, is not seen, because the
	/// class search starts from the page.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @".dark-mode ChallengeTypeSettings .icon-feather")]
	[CssBody("background-image: url(\"Images/Icons/white/feather.png\");")]
	class DarkModeChallengeTypeSettingsIconFeatherCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/feather.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// The word dark is matched as a whole word of the PseudoCssState string, which may hold more
	/// than one state.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @"Page:dark Preferences .icon-feather")]
	[CssBody("background-image: url(\"Images/Icons/white/feather.png\");")]
	class PageDarkPreferencesIconFeatherCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/feather.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// The parent walk ends either at the first dark Page, which gives true, or at null, which
	/// gives false.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @"Page:dark ChallengeTypeSettings .icon-feather")]
	[CssBody("background-image: url(\"Images/Icons/white/feather.png\");")]
	class PageDarkChallengeTypeSettingsIconFeatherCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/feather.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Share rules load share-white.png in both Apply and CssBody; that file name differs from the
	/// icon-share class name in the selector.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @".dark-mode Preferences .icon-share")]
	[CssBody("background-image: url(\"Images/Icons/white/share-white.png\");")]
	class DarkModePreferencesIconShareCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		/// <summary>
		/// Writes only BackgroundImagePath, so other Css values on the view are left as they were.
		/// </summary>
		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/share-white.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Same two lookups as the Preferences share rule, keyed on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @".dark-mode ChallengeTypeSettings .icon-share")]
	[CssBody("background-image: url(\"Images/Icons/white/share-white.png\");")]
	class DarkModeChallengeTypeSettingsIconShareCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/share-white.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Page:dark share rule for Preferences. Matching depends only on the ancestor chain, so a
	/// Preferences view nested deeper still matches if a dark Page lies above it.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @"Page:dark Preferences .icon-share")]
	[CssBody("background-image: url(\"Images/Icons/white/share-white.png\");")]
	class PageDarkPreferencesIconShareCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/share-white.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// The last share rule; it needs a ChallengeTypeSettings ancestor and a dark Page above that
	/// ancestor.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:7", @"Page:dark ChallengeTypeSettings .icon-share")]
	[CssBody("background-image: url(\"Images/Icons/white/share-white.png\");")]
	class PageDarkChallengeTypeSettingsIconShareCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/share-white.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Trash rules set trash.png; each of the four has the same Matches body as the feather rule
	/// for the same page and condition.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:9", @".dark-mode Preferences .icon-trash")]
	[CssBody("background-image: url(\"Images/Icons/white/trash.png\");")]
	class DarkModePreferencesIconTrashCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// A view with no Preferences ancestor fails here before any class lookup is made.
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/trash.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Trash icon for ChallengeTypeSettings under a dark-mode class.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:9", @".dark-mode ChallengeTypeSettings .icon-trash")]
	[CssBody("background-image: url(\"Images/Icons/white/trash.png\");")]
	class DarkModeChallengeTypeSettingsIconTrashCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/trash.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Page:dark trash rule for Preferences; a Page ancestor that is not in the dark state does not
	/// end the search.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:9", @"Page:dark Preferences .icon-trash")]
	[CssBody("background-image: url(\"Images/Icons/white/trash.png\");")]
	class PageDarkPreferencesIconTrashCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/trash.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Page:dark trash rule for ChallengeTypeSettings, with the same walk as the other Page:dark
	/// rules.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:9", @"Page:dark ChallengeTypeSettings .icon-trash")]
	[CssBody("background-image: url(\"Images/Icons/white/trash.png\");")]
	class PageDarkChallengeTypeSettingsIconTrashCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/trash.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Server rules, like the tool rules, carry an empty source location in CssSelector; only the
	/// selector text is filled in.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", @".dark-mode Preferences .icon-server")]
	[CssBody("background-image: url(\"Images/Icons/white/server.png\");")]
	class DarkModePreferencesIconServerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			// Both null checks must pass, and the rule matches as soon as the class is found
			// anywhere on the search.
			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/server.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Server icon under a dark-mode class for ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", @".dark-mode ChallengeTypeSettings .icon-server")]
	[CssBody("background-image: url(\"Images/Icons/white/server.png\");")]
	class DarkModeChallengeTypeSettingsIconServerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/server.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Page:dark server rule for Preferences.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", @"Page:dark Preferences .icon-server")]
	[CssBody("background-image: url(\"Images/Icons/white/server.png\");")]
	class PageDarkPreferencesIconServerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			// Skipping the Preferences view here means its own pseudo state is never tested for
			// dark.
			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/server.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Page:dark server rule for ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"", @"Page:dark ChallengeTypeSettings .icon-server")]
	[CssBody("background-image: url(\"Images/Icons/white/server.png\");")]
	class PageDarkChallengeTypeSettingsIconServerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/server.png";
			return Task.CompletedTask;
		}
	}

	/// <summary>
	/// The three flag rules load flag_contextmenu.png, a name that differs from the icon-flag
	/// class.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @".dark-mode Preferences .icon-flag")]
	[CssBody("background-image: url(\"Images/Icons/white/flag_contextmenu.png\");")]
	class DarkModePreferencesIconFlagCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/flag_contextmenu.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// Flag icon for ChallengeTypeSettings, matched through the dark-mode class.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @".dark-mode ChallengeTypeSettings .icon-flag")]
	[CssBody("background-image: url(\"Images/Icons/white/flag_contextmenu.png\");")]
	class DarkModeChallengeTypeSettingsIconFlagCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.ChallengeTypeSettings>();
			if (view is null)return false;

			view = view.FindParentByCssClass("dark-mode");
			if (view is null)return false;

			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/flag_contextmenu.png";
			return Task.CompletedTask;
		}
	}
	
	/// <summary>
	/// A Preferences view under a dark Page but with no dark-mode class on its path is matched only
	/// by this flag rule, not by the '.dark-mode' one.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @"Page:dark Preferences .icon-flag")]
	[CssBody("background-image: url(\"Images/Icons/white/flag_contextmenu.png\");")]
	class PageDarkPreferencesIconFlagCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.FindParentByType<global::UI.Pages.Preferences>();
			if (view is null)return false;

			view = view.parent;
			while(true) {
				if (view is null)return false;
				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark"))break;
				view = view.parent;
			} // Loop end

			return true;
		}

		/// <summary>
		/// Like every Apply here, it returns Task.CompletedTask, so awaiting it never yields.
		/// </summary>
		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/Icons/white/flag_contextmenu.png";
			return Task.CompletedTask;
		}
	}
}
