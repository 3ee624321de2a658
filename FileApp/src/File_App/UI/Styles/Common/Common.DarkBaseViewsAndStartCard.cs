/*
 * Dark-theme style rules for the Zebble CSS engine. Each class pairs a Matches test, which decides
 * from a view's ancestors whether the rule applies, with an Apply step that writes background,
 * text, border or opacity values onto the view's Css. Most selectors come in two forms that share
 * one Apply body. The ".dark-mode" form looks for an ancestor carrying that CSS class. The
 * "Page:dark" form walks the parent chain for a Page whose PseudoCssState holds the word "dark".
 * Multi-part selectors are tested from the innermost ancestor outward, each search starting where
 * the previous one stopped, and no class holds any state.
 */
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// The CssSelector and CssBody attributes record the source selector and declarations; the code
	/// below is what actually runs, so a change to the colour must be made in Apply as well as in
	/// the attribute text.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Guide.scss:63", "Page:dark .round-box")]
	[CssBody("background-color: #232323;")]
	class PageDarkRoundBoxCssRule : CssRule
	{
		/// <summary>
		/// Walks up one parent at a time, starting at the view's parent, so the view itself is
		/// never the Page being tested. Example: a box inside a Stack inside a Page whose
		/// PseudoCssState contains "dark" skips the Stack, breaks at the Page and returns true;
		/// with no such Page the walk passes the root and returns false.
		/// </summary>
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                // A null parent means the root was passed without finding a dark Page; this is the
                // only exit that returns false.
                if (view == null)
				{
					return false;  
				}
				// The is test runs first, so the as-cast is never null when PseudoCssState is
				// read; "dark" must appear as a whole word in that state.
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		/// <summary>
		/// The work is synchronous, so an already-completed Task satisfies the asynchronous Apply
		/// contract without awaiting anything.
		/// </summary>
		public override Task Apply(View view)
		{
            view.Css.BackgroundColor = "#232323";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Uses the same dark-Page ancestor walk and the same background as the round-box rule.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:63", "Page:dark .white-container")]
	[CssBody("background-color: #232323;")]
	class PageDarkWhiteContainerCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            view.Css.BackgroundColor = "#232323";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Container views under a dark Page get the shared #232323 background.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:63", "Page:dark Container")]
	[CssBody("background-color: #232323;")]
	class PageDarkContainerCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		/// <summary>
		/// Apply receives the base View type and casts it to Container; the cast succeeds for
		/// Container or a subclass and throws InvalidCastException for anything else.
		/// </summary>
		public override Task Apply(View untypedView)
		{ 
			var view = (Container)untypedView;

            view.Css.BackgroundColor = "#232323";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Matching takes two stages: first an ancestor with the standard-list class, then a dark Page
	/// above that ancestor.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:63", "Page:dark .standard-list ListView")]
	[CssBody("background-color: #232323;")]
	class PageDarkStandardListListViewCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            // Example: Page(dark) > Stack.standard-list > ListView passes both stages; a ListView
            // directly in a dark Page with no standard-list ancestor fails here and never reaches
            // the walk.
            view = CssEngine.FindParentByCssClass(view, "standard-list");
			if(view == null)
			{
				return false;
			}
            // The walk starts above the standard-list view, so the dark Page must enclose that
            // view rather than sit between it and the ListView.
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.ListView)untypedView;

            view.Css.BackgroundColor = "#232323";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// ContentFrame views under a dark Page get the #232323 background.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:63", "Page:dark ContentFrame")]
	[CssBody("background-color: #232323;")]
	class PageDarkContentFrameCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.ContentFrame)untypedView;

            view.Css.BackgroundColor = "#232323";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// CardOptions views under a dark Page get the #232323 background.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:63", "Page:dark CardOptions")]
	[CssBody("background-color: #232323;")]
	class PageDarkCardOptionsCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			// Inside namespace File_App.UI.Styles.Common, a bare UI would resolve to File_App.UI;
			// the global:: prefix forces the top-level UI.Pages namespace.
			var view = (global::UI.Pages.CardOptions)untypedView;

            view.Css.BackgroundColor = "#232323";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Views under a dark Page receive the #232323 background; the match is decided entirely by the
	/// ancestor walk.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:63", "Page:dark .pro-box")]
	[CssBody("background-color: #232323;")]
	class PageDarkProBoxCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            view.Css.BackgroundColor = "#232323";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Views under a dark Page receive the #232323 background, using the same ancestor walk as the
	/// other Page:dark rules in this group.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:63", "Page:dark .CategorySlide")]
	[CssBody("background-color: #232323;")]
	class PageDarkCategorySlideCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            view.Css.BackgroundColor = "#232323";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Dialogs use #333333 with a #191919 border rather than the #232323 background of the
	/// container rules above.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("", ".dark-mode Dialog")]
	[CssBody("background: #333333; border: 1px solid #191919;")]
	class DarkModeDialogCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            // Only one ancestor condition exists; a null result from FindParentByCssClass means no
            // dark-mode holder was found, so the rule fails.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Dialog)untypedView;

            view.Css.BackgroundColor = "#333333";
			// The CSS border shorthand becomes one Border object with width 1 and colour #191919,
			// set after the background.
			view.Css.Border = new Zebble.Border(1, "#191919");
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// This is the Page:dark twin of the dark-mode Dialog rule and applies identical values, so
	/// either trigger gives a dialog the same look.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("", "Page:dark Dialog")]
	[CssBody("background: #333333; border: 1px solid #191919;")]
	class PageDarkDialogCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Dialog)untypedView;

            view.Css.BackgroundColor = "#333333";
			view.Css.Border = new Zebble.Border(1, "#191919");
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Pronounce menus get #333333 when an ancestor carries the dark-mode class.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:48", ".dark-mode .pronounce-menu")]
	[CssBody("background-color: #333333;")]
	class DarkModePronounceMenuCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            view.Css.BackgroundColor = "#333333";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Pronounce menus under a dark Page get #333333, matching the dark-mode version.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:48", "Page:dark .pronounce-menu")]
	[CssBody("background-color: #333333;")]
	class PageDarkPronounceMenuCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            view.Css.BackgroundColor = "#333333";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Three nested ancestor conditions must all hold: a title-stack ancestor, a Discover page
	/// above it and a dark-mode ancestor above that.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:68", ".dark-mode Discover .title-stack #SubTitle")]
	[CssBody("color: white;")]
	class DarkModeDiscoverTitleStackSubTitleCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            // Example: dark-mode host > Discover > Stack.title-stack > SubTitle passes all three
            // searches; if Discover sat outside the dark-mode host, the last search from Discover
            // would find nothing and return false.
            view = CssEngine.FindParentByCssClass(view, "title-stack");
			if(view == null)
			{
				return false;
			}
			// Each search starts from the previous hit, so the order of these calls fixes the
			// required nesting order; swapping them would change which trees match.
			view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
			if(view == null)
			{
				return false;
			}
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            // Colors.White is Zebble's named colour for the "white" in the CssBody.
            view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// This is the same title-stack and Discover chain as the dark-mode version, but the last step
	/// is the dark-Page walk.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:68", "Page:dark Discover .title-stack #SubTitle")]
	[CssBody("color: white;")]
	class PageDarkDiscoverTitleStackSubTitleCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = CssEngine.FindParentByCssClass(view, "title-stack");
			if(view == null)
			{
				return false;
			}
			view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
			if(view == null)
			{
				return false;
			}
            // The walk begins above the Discover page found earlier, so the dark Page must enclose
            // that Discover view.
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// The conditions run innermost first: an ancestor with id Content, a StartCard above it, then
	/// a dark-mode ancestor above the card.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("", ".dark-mode StartCard #Content #Title")]
	[CssBody("color: white;")]
	class DarkModeStartCardContentTitleCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            // FindParentById matches on id rather than CSS class; a null here ends the match
            // before any type search runs.
            view = CssEngine.FindParentById(view, "Content");
			if(view == null)
			{
				return false;
			}
			view = CssEngine.FindParentByType<global::UI.Modules.StartCard>(view);
			if(view == null)
			{
				return false;
			}
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// This is the Page:dark version of the StartCard title rule and gives the same white text.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("", "Page:dark StartCard #Content #Title")]
	[CssBody("color: white;")]
	class PageDarkStartCardContentTitleCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = CssEngine.FindParentById(view, "Content");
			if(view == null)
			{
				return false;
			}
			view = CssEngine.FindParentByType<global::UI.Modules.StartCard>(view);
			if(view == null)
			{
				return false;
			}
            // The walk starts from the StartCard's parent, so the dark Page must contain the card.
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Button text inside a StartCard's StartBtn becomes #121212 under dark-mode; Apply casts to
	/// Zebble.TextView.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Settings.scss:47", ".dark-mode StartCard #StartBtn TextView")]
	[CssBody("color: #121212;")]
	class DarkModeStartCardStartBtnTextViewCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            // The chain is the StartBtn id, then StartCard, then dark-mode; a null at any step
            // returns false without checking the later steps.
            view = CssEngine.FindParentById(view, "StartBtn");
			if(view == null)
			{
				return false;
			}
			view = CssEngine.FindParentByType<global::UI.Modules.StartCard>(view);
			if(view == null)
			{
				return false;
			}
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.TextView)untypedView;

            view.Css.TextColor = "#121212";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// This rule uses the same StartBtn and StartCard chain, ending in the dark-Page walk instead
	/// of the dark-mode class search.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Settings.scss:47", "Page:dark StartCard #StartBtn TextView")]
	[CssBody("color: #121212;")]
	class PageDarkStartCardStartBtnTextViewCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = CssEngine.FindParentById(view, "StartBtn");
			if(view == null)
			{
				return false;
			}
			view = CssEngine.FindParentByType<global::UI.Modules.StartCard>(view);
			if(view == null)
			{
				return false;
			}
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.TextView)untypedView;

            view.Css.TextColor = "#121212";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// PrimaryButton text becomes #121212 when any ancestor carries the dark-mode class.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Settings.scss:50", ".dark-mode PrimaryButton")]
	[CssBody("color: #121212;")]
	class DarkModePrimaryButton_1CssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.PrimaryButton)untypedView;

            view.Css.TextColor = "#121212";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Under a dark Page, PrimaryButton text becomes #121212, the same value as the dark-mode form.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Settings.scss:50", "Page:dark PrimaryButton")]
	[CssBody("color: #121212;")]
	class PageDarkPrimaryButton_1CssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.PrimaryButton)untypedView;

            view.Css.TextColor = "#121212";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// This rule and its Page:dark twin are the only ones here that test the view itself before
	/// looking at ancestors.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Settings.scss:52", ".dark-mode PrimaryButton:disabled")]
	[CssBody("background-color: #737373; opacity: 1;")]
	class DarkModePrimaryButtonDisabledCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
			// The cheap type and state checks run first, so the ancestor search happens only for
			// disabled PrimaryButtons.
			if(view is not Zebble.PrimaryButton)
			{
				return false;
			}
			// "disabled" must appear as a whole word in the button's own PseudoCssState, not in an
			// ancestor's.
			if (!(view.PseudoCssState.ContainsWholeWord("disabled", true)))
			{
				return false;
			}
            
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.PrimaryButton)untypedView;

            view.Css.BackgroundColor = "#737373";
			// An opacity of 1 keeps the disabled button fully opaque while the grey #737373
			// background marks it as disabled.
			view.Css.Opacity = 1;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// This matches disabled PrimaryButtons under a dark Page and applies the same grey, fully
	/// opaque look as the dark-mode form.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Settings.scss:52", "Page:dark PrimaryButton:disabled")]
	[CssBody("background-color: #737373; opacity: 1;")]
	class PageDarkPrimaryButtonDisabledCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
			if(view is not Zebble.PrimaryButton)
			{
				return false;
			}
			if (!(view.PseudoCssState.ContainsWholeWord("disabled", true)))
			{
				return false;
			}
            // The view was already checked as a disabled button, so the walk starts from its
            // parent to look for the dark Page.
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.PrimaryButton)untypedView;

            view.Css.BackgroundColor = "#737373";
			view.Css.Opacity = 1;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Every TextView below a dark-mode ancestor gets #EFF2F8 text.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode TextView")]
	[CssBody("color: #EFF2F8;")]
	class DarkModeTextViewCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.TextView)untypedView;

            view.Css.TextColor = "#EFF2F8";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Every TextInput below a dark-mode ancestor gets #EFF2F8 text; Apply casts to
	/// Zebble.TextInput.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode TextInput")]
	[CssBody("color: #EFF2F8;")]
	class DarkModeTextInputCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.TextInput)untypedView;

            view.Css.TextColor = "#EFF2F8";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// There are two conditions: a ContentFrame ancestor, then a dark-mode ancestor above that
	/// frame.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", ".dark-mode ContentFrame .title")]
	[CssBody("color: #EFF2F8;")]
	class DarkModeContentFrameTitleCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            // FindParentByType matches by CLR type, so subclasses of ContentFrame also count as
            // the frame.
            view = CssEngine.FindParentByType<Zebble.ContentFrame>(view);
			if(view == null)
			{
				return false;
			}
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            view.Css.TextColor = "#EFF2F8";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// TextViews under a dark Page get #EFF2F8 text, mirroring the dark-mode TextView rule.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", "Page:dark TextView")]
	[CssBody("color: #EFF2F8;")]
	class PageDarkTextViewCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.TextView)untypedView;

            view.Css.TextColor = "#EFF2F8";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// TextInputs under a dark Page get #EFF2F8 text, mirroring the dark-mode TextInput rule.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", "Page:dark TextInput")]
	[CssBody("color: #EFF2F8;")]
	class PageDarkTextInputCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (Zebble.TextInput)untypedView;

            view.Css.TextColor = "#EFF2F8";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// After finding the ContentFrame ancestor, the dark Page must sit above that frame.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:2", "Page:dark ContentFrame .title")]
	[CssBody("color: #EFF2F8;")]
	class PageDarkContentFrameTitleCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = CssEngine.FindParentByType<Zebble.ContentFrame>(view);
			if(view == null)
			{
				return false;
			}
            // The walk starts at the frame's parent, so only Pages outside the ContentFrame are
            // considered.
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View view)
		{
            view.Css.TextColor = "#EFF2F8";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// UpgradeButton text becomes #121212 under a dark-mode ancestor.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:4", ".dark-mode UpgradeButton")]
	[CssBody("color: #121212;")]
	class DarkModeUpgradeButtonCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if(view == null)
			{
				return false;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			// UpgradeButton is written without a namespace, so it resolves through the enclosing
			// namespaces and the using directives at the top; a view of any other type throws on
			// this cast.
			var view = (UpgradeButton)untypedView;

            view.Css.TextColor = "#121212";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// This is the last Page:dark twin and gives UpgradeButton the same #121212 text as its
	/// dark-mode form.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelectorAttribute("App.UI/Styles/Features/Definition.scss:4", "Page:dark UpgradeButton")]
	[CssBody("color: #121212;")]
	class PageDarkUpgradeButtonCssRule : CssRule
	{
		public override bool Matches(View view) 
		{
            
            view = view.parent;
            while (true) 
			{
                if (view == null)
				{
					return false;  
				}
				if (view is Page && (view as Page).PseudoCssState.ContainsWholeWord("dark", true))
				{
					break;
				}
				view = view.parent;
			}
			return true;
        }

		public override Task Apply(View untypedView)
		{ 
			var view = (UpgradeButton)untypedView;

            view.Css.TextColor = "#121212";
			return Task.CompletedTask;
		}
	}
}
