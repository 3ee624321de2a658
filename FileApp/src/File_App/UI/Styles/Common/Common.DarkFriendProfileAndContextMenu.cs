/*
 * Dark-theme color rules for tooltips, context menus, the friend profile page and a notification
 * modal, each written as a CssRule subclass with a Matches test and an Apply step. Matches takes a
 * candidate view and climbs its ancestors one selector part at a time, from the innermost part
 * outward, returning false as soon as any lookup comes back null. Apply then writes fixed colors
 * onto the view's Css and finishes synchronously with a completed task. Most selectors come in two
 * forms with identical bodies: one needs an ancestor with the dark-mode CSS class, the other needs
 * an enclosing Page whose pseudo state holds the word dark, so either way of turning on the dark
 * theme gives the same colors.
 */
namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Gives tooltip content a dark background when its Tooltip sits anywhere below a Page in the
	/// dark pseudo state; the selector and body attributes hold the same rule as CSS text.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:27", "Page:dark Tooltip .content")]
	[Zebble.Services.CssBodyAttribute("background-color: #191919;")]
	class PageDarkTooltipContentCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Matching runs in two stages: find an enclosing Tooltip, then search upward from that
		/// Tooltip's parent for a dark Page, so the result depends on the view's ancestry.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.Tooltip>(view);
			if (view == null) return false;

			// Starting one level above the Tooltip means the dark Page must enclose the Tooltip
			// itself.
			view = view.parent;
			// Climbs parent links until it meets a Page whose PseudoCssState holds dark as a whole
			// word; for example, a state of "dark" or "hover dark" stops the loop, while "darker"
			// does not. Reaching a null parent at the top of the tree means no dark Page was
			// found, so the method returns false.
			while (true)
			{
				if (view == null) return false;

				// A Page that is not dark does not end the search; the loop keeps climbing, so a
				// dark Page further out still produces a match even through nested pages.
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		/// <summary>
		/// Sets only the background. The string becomes a Zebble.Color through its explicit cast,
		/// and the completed task tells the caller that no asynchronous work is pending.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#191919";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Sets the text color of tooltip content when the Tooltip has an ancestor with the dark-mode
	/// class; PageDarkTooltipContent_1CssRule applies the same color under a dark Page.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:28", ".dark-mode Tooltip .content")]
	[Zebble.Services.CssBodyAttribute("color: #fff;")]
	class DarkModeTooltipContent_1CssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Two lookups in sequence: first the Tooltip ancestor, then the dark-mode class searched
		/// from that Tooltip, so the class must sit on the Tooltip's own ancestry and not on some
		/// other branch of the tree.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.Tooltip>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.TextColor = (Zebble.Color)"#fff";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Same ancestry test as PageDarkTooltipContentCssRule but sets text color, so tooltip content
	/// under a dark Page gets both the background from that rule and the text color from this one.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:28", "Page:dark Tooltip .content")]
	[Zebble.Services.CssBodyAttribute("color: #fff;")]
	class PageDarkTooltipContent_1CssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Identical to PageDarkTooltipContentCssRule.Matches; if the selector changes, keep the
		/// two in step, or background and text color will apply to different sets of views.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<Zebble.Tooltip>(view);
			if (view == null) return false;

			view = view.parent;
			while (true)
			{
				if (view == null) return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.TextColor = (Zebble.Color)"#fff";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Dark background for a ContextMenu shown inside a ContextMenuBackdrop that has a dark-mode
	/// class ancestor.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:29", ".dark-mode ContextMenuBackdrop ContextMenu")]
	[Zebble.Services.CssBodyAttribute("background-color: #333333;")]
	class DarkModeContextMenuBackdropContextMenuCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Matching starts at the backdrop ancestor and then looks for dark-mode from that
		/// backdrop, so a menu outside any backdrop fails at the first step.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.ContextMenuBackdrop>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		/// <summary>
		/// Precondition: the view must be a UI.ContextMenu, because the explicit cast throws
		/// InvalidCastException for any other view type that reaches Apply.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (global::UI.ContextMenu)(untypedView);

			view.Css.BackgroundColor = (Zebble.Color)"#333333";

			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Applies the same background as DarkModeContextMenuBackdropContextMenuCssRule, but the theme
	/// comes from a dark Page and not from a class.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:29", "Page:dark ContextMenuBackdrop ContextMenu")]
	[Zebble.Services.CssBodyAttribute("background-color: #333333;")]
	class PageDarkContextMenuBackdropContextMenuCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// After finding the backdrop, the loop climbs from the backdrop's parent to the nearest
		/// dark Page and returns false at the top of the tree.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.ContextMenuBackdrop>(view);
			if (view == null) return false;

			view = view.parent;
			while (true)
			{
				if (view == null) return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		/// <summary>
		/// Carries the same ContextMenu precondition as the dark-mode version: any other view type
		/// makes this cast throw.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (global::UI.ContextMenu)(untypedView);

			view.Css.BackgroundColor = (Zebble.Color)"#333333";

			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Colors separator views inside a context menu that sits in a backdrop under a dark-mode
	/// ancestor.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("", ".dark-mode ContextMenuBackdrop ContextMenu .separator")]
	[Zebble.Services.CssBodyAttribute("background-color: #e1e1e1;")]
	class DarkModeContextMenuBackdropContextMenuSeparatorCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Three nested lookups, each starting from the previous hit: the ContextMenu, then the
		/// backdrop above that menu, then the dark-mode class above the backdrop. For example, a
		/// separator in a menu with no backdrop around it fails at the second step, even if
		/// dark-mode is set higher up.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.ContextMenu>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.ContextMenuBackdrop>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		/// <summary>
		/// Works on the base View with no cast, so any view that matched gets this background
		/// whatever its type.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#e1e1e1";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Separator color when the menu's backdrop sits under a dark Page; same body as the dark-mode
	/// version.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("", "Page:dark ContextMenuBackdrop ContextMenu .separator")]
	[Zebble.Services.CssBodyAttribute("background-color: #e1e1e1;")]
	class PageDarkContextMenuBackdropContextMenuSeparatorCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Uses the same menu and backdrop steps as the dark-mode version, then climbs to a dark
		/// Page, starting from the backdrop's parent.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.ContextMenu>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.ContextMenuBackdrop>(view);
			if (view == null) return false;

			view = view.parent;
			while (true)
			{
				if (view == null) return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#e1e1e1";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Background for the button in the following area of the friend profile header when a
	/// dark-mode ancestor is present.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode FriendProfile .user-detail .header-row .following Button")]
	[Zebble.Services.CssBodyAttribute("background-color: #32BDD2;")]
	class DarkModeFriendProfileUserDetailHeaderRowFollowingButtonCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Reads the selector from right to left: following, header-row, user-detail, the
		/// FriendProfile page, then dark-mode. Each search starts from the previous hit, so a view
		/// inside .following but not inside a .header-row fails at the second lookup and the later
		/// checks never run.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"following");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"header-row");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"user-detail");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		/// <summary>
		/// Views that reach Apply must be Buttons; anything else makes this cast throw
		/// InvalidCastException.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Button)(untypedView);

			view.Css.BackgroundColor = (Zebble.Color)"#32BDD2";

			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the following-button background, with the same four ancestor steps before
	/// the Page search.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", "Page:dark FriendProfile .user-detail .header-row .following Button")]
	[Zebble.Services.CssBodyAttribute("background-color: #32BDD2;")]
	class PageDarkFriendProfileUserDetailHeaderRowFollowingButtonCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// The class and type steps match the dark-mode version exactly; only the final theme test
		/// differs, and it climbs from the FriendProfile's parent.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"following");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"header-row");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"user-detail");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = view.parent;
			while (true)
			{
				if (view == null) return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		/// <summary>
		/// Same Button precondition as the dark-mode form of this rule.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Button)(untypedView);

			view.Css.BackgroundColor = (Zebble.Color)"#32BDD2";

			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Pressed state of the following button under dark-mode: sets both background and text color.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:33", ".dark-mode FriendProfile .user-detail .header-row .following Button:active")]
	[Zebble.Services.CssBodyAttribute("background-color: #191919; color: white;")]
	class DarkModeFriendProfileUserDetailHeaderRowFollowingButtonActiveCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Unlike the non-active rule, Matches first requires the view itself to be a Button whose
		/// PseudoCssState holds active as a whole word; the pattern variable is used only for this
		/// test, and the ancestor chain then starts from the same view.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.Button button && button.PseudoCssState.ContainsWholeWord(@"active", true))) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"following");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"header-row");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"user-detail");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		/// <summary>
		/// Both this rule and the non-active one match a pressed button. They set different
		/// backgrounds, and only this one sets the text color.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Button)(untypedView);

			view.Css.BackgroundColor = (Zebble.Color)"#191919";
			view.Css.TextColor = Zebble.Colors.White;
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Pressed following button under a dark Page; its body is the same as the dark-mode pressed
	/// rule.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:33", "Page:dark FriendProfile .user-detail .header-row .following Button:active")]
	[Zebble.Services.CssBodyAttribute("background-color: #191919; color: white;")]
	class PageDarkFriendProfileUserDetailHeaderRowFollowingButtonActiveCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// The active check comes first, so a button that is not pressed costs no ancestor walk
		/// before it is rejected.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.Button button && button.PseudoCssState.ContainsWholeWord(@"active", true))) return false;
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"following");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"header-row");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"user-detail");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = view.parent;
			while (true)
			{
				if (view == null) return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.Button)(untypedView);

			view.Css.BackgroundColor = (Zebble.Color)"#191919";
			view.Css.TextColor = Zebble.Colors.White;
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Text color for views under a header-row inside user-detail on a FriendProfile that has a
	/// dark-mode ancestor.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:33", ".dark-mode FriendProfile .user-detail .header-row #OverallTextView")]
	[Zebble.Services.CssBodyAttribute("color: white;")]
	class DarkModeFriendProfileUserDetailHeaderRowOverallTextViewCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// The chain begins at header-row and moves outward through user-detail and FriendProfile
		/// to dark-mode, returning false at the first step that finds nothing.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"header-row");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"user-detail");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		/// <summary>
		/// Sets TextColor on the base View without a cast, so the matched view may be of any type.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.TextColor = Zebble.Colors.White;
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Same text color under a dark Page instead of the dark-mode class.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:33", "Page:dark FriendProfile .user-detail .header-row #OverallTextView")]
	[Zebble.Services.CssBodyAttribute("color: white;")]
	class PageDarkFriendProfileUserDetailHeaderRowOverallTextViewCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// The ancestor steps match the dark-mode version; the Page search starts from the
		/// FriendProfile's parent.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"header-row");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"user-detail");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = view.parent;
			while (true)
			{
				if (view == null) return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.TextColor = Zebble.Colors.White;
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Text color for the TextView with Id NumberText inside a MyWordsBox in the friend profile
	/// header, under dark-mode.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("", ".dark-mode FriendProfile .user-detail .header-row MyWordsBox TextView#NumberText")]
	[Zebble.Services.CssBodyAttribute("color: #EFF2F8;")]
	class DarkModeFriendProfileUserDetailHeaderRowMyWordsBoxTextViewNumberTextCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Rejects early unless the view is a TextView whose Id equals NumberText, so other
			// views cost no tree walk. The == string comparison is ordinal and case-sensitive, so
			// an Id of "numbertext" does not match.
			if (!(view is Zebble.TextView && view.Id == @"NumberText")) return false;

			// Only after the identity check does it search for the MyWordsBox, then header-row,
			// user-detail, FriendProfile and dark-mode, each from the previous hit.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyWordsBox>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"header-row");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"user-detail");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		/// <summary>
		/// This cast always succeeds here, because Matches has already checked that the view is a
		/// TextView.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)(untypedView);

			view.Css.TextColor = (Zebble.Color)"#EFF2F8";

			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the NumberText color.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("", "Page:dark FriendProfile .user-detail .header-row MyWordsBox TextView#NumberText")]
	[Zebble.Services.CssBodyAttribute("color: #EFF2F8;")]
	class PageDarkFriendProfileUserDetailHeaderRowMyWordsBoxTextViewNumberTextCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Same TextView and Id gate as the dark-mode version, followed by the same ancestor chain
		/// and a dark Page search.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.TextView && view.Id == @"NumberText")) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyWordsBox>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"header-row");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"user-detail");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = view.parent;
			while (true)
			{
				if (view == null) return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)(untypedView);

			view.Css.TextColor = (Zebble.Color)"#EFF2F8";

			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Same structure as the NumberText rules, keyed on Id NameText and with a different text
	/// color, so the two labels in a MyWordsBox can be colored apart.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode FriendProfile .user-detail .header-row MyWordsBox TextView#NameText")]
	[Zebble.Services.CssBodyAttribute("color: #737373;")]
	class DarkModeFriendProfileUserDetailHeaderRowMyWordsBoxTextViewNameTextCssRule : Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// A TextView with any other Id, including NumberText, fails here, so the two Id rules
			// never color the same view.
			if (!(view is Zebble.TextView && view.Id == @"NameText")) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyWordsBox>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"header-row");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"user-detail");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)(untypedView);

			view.Css.TextColor = (Zebble.Color)"#737373";

			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the NameText color.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", "Page:dark FriendProfile .user-detail .header-row MyWordsBox TextView#NameText")]
	[Zebble.Services.CssBodyAttribute("color: #737373;")]
	class PageDarkFriendProfileUserDetailHeaderRowMyWordsBoxTextViewNameTextCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Same gate and chain as the dark-mode NameText rule; only the final Page search differs.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			if (!(view is Zebble.TextView && view.Id == @"NameText")) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyWordsBox>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"header-row");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"user-detail");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = view.parent;
			while (true)
			{
				if (view == null) return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)(untypedView);

			view.Css.TextColor = (Zebble.Color)"#737373";

			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Divider background inside the word-challenge section of a FriendProfile that has a dark-mode
	/// ancestor.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:35", ".dark-mode FriendProfile .word-challenge .divider")]
	[Zebble.Services.CssBodyAttribute("background-color: #595959;")]
	class DarkModeFriendProfileWordChallengeDividerCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Only two steps come before the theme check: word-challenge, then the FriendProfile above
		/// it.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"word-challenge");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		/// <summary>
		/// Background only, set through the base View, so no type precondition applies.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#595959";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the divider background.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:35", "Page:dark FriendProfile .word-challenge .divider")]
	[Zebble.Services.CssBodyAttribute("background-color: #595959;")]
	class PageDarkFriendProfileWordChallengeDividerCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// After word-challenge and FriendProfile are found, the loop climbs from the
		/// FriendProfile's parent to a dark Page.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"word-challenge");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = view.parent;
			while (true)
			{
				if (view == null) return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#595959";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Text color for TextViews in the word list of the word-challenge section under dark-mode.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("", ".dark-mode FriendProfile .word-challenge .word-list TextView")]
	[Zebble.Services.CssBodyAttribute("color: #595959;")]
	class DarkModeFriendProfileWordChallengeWordListTextViewCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Searches for word-list first, then word-challenge above it, so a word list placed
		/// outside a word-challenge section fails the second lookup.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"word-list");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"word-challenge");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		/// <summary>
		/// Every view that reaches Apply must be a TextView, or this cast throws
		/// InvalidCastException.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)(untypedView);

			view.Css.TextColor = (Zebble.Color)"#595959";

			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// Page:dark form of the word-list text color.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("", "Page:dark FriendProfile .word-challenge .word-list TextView")]
	[Zebble.Services.CssBodyAttribute("color: #595959;")]
	class PageDarkFriendProfileWordChallengeWordListTextViewCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Same word-list, word-challenge and FriendProfile steps, then the dark Page search.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"word-list");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"word-challenge");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null) return false;

			view = view.parent;
			while (true)
			{
				if (view == null) return false;

				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord(@"dark", true))
					break;

				view = view.parent;
			}

			return true;
		}

		/// <summary>
		/// Carries the same TextView precondition as the dark-mode form.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			var view = (Zebble.TextView)(untypedView);

			view.Css.TextColor = (Zebble.Color)"#595959";

			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	/// <summary>
	/// The only rule in this set whose first lookup is an ancestor Id instead of a class or type,
	/// and the only one here with no Page:dark form.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode NotificationModal #Animatable #Arrow")]
	[Zebble.Services.CssBodyAttribute("background-color: #828BAA;")]
	class DarkModeNotificationModalAnimatableArrowCssRule : Zebble.Services.CssRule
	{
		/// <summary>
		/// Finds an ancestor with Id Animatable, then a NotificationModal above it, then the
		/// dark-mode class above that modal; a null at any step returns false.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, @"Animatable");
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view == null) return false;

			view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"dark-mode");
			if (view == null) return false;

			return true;
		}

		/// <summary>
		/// Background set through the base View without a cast, so the matched view may be of any
		/// type.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.BackgroundColor = (Zebble.Color)"#828BAA";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
}
