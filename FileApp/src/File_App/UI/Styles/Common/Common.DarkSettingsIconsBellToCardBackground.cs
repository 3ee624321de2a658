/*
 * Turns setting icons white in dark mode on the Preferences and ChallengeTypeSettings pages. Each
 * class is one CSS rule: its CssSelector attribute holds the selector, its CssBody the
 * declaration, and the CSS engine calls Matches to decide whether a view falls under the rule,
 * then Apply to set the image. The rules come in two kinds. One looks above the page for an
 * ancestor with the dark-mode class; the other walks up to an enclosing Page whose pseudo state
 * includes dark. No Matches here tests the view's own icon class, only its ancestors.
 */
using System.Threading.Tasks;
using Zebble.Services;
using System.Runtime.CompilerServices;
using Zebble;
using Zebble.Device;
using Olive;

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Page:dark rule for the flag icon inside ChallengeTypeSettings. The flag icon has only this
	/// one rule in the file, with no dark-mode class variant and nothing for Preferences.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @"Page:dark ChallengeTypeSettings .icon-flag")] [CssBody(@"background-image: url(""Images/Icons/white/flag_contextmenu.png"");")]
	class PageDarkChallengeTypeSettingsIconFlagCssRule : CssRule
	{
		/// <summary>
		/// First finds the enclosing ChallengeTypeSettings and returns false if there is none. The
		/// walk then starts at that view's parent, so the settings view itself is never taken as
		/// the dark Page. Each step climbs one parent and stops at the first view that is a Page
		/// whose PseudoCssState contains the whole word dark; running out of parents returns false.
		/// Example: an icon in ChallengeTypeSettings under a Page with state dark matches on the
		/// first step. If that Page lacks dark, the climb goes on, and only an outer dark Page can
		/// still match.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		/// <summary>
		/// Sets the white flag image synchronously and returns an already completed task, so
		/// awaiting Apply adds no delay.
		/// </summary>
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/flag_contextmenu.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Dark-mode class rule for the bell icon on Preferences. It sets the same image as the
	/// Page:dark bell rule below, so either way of marking dark mode gives the same result.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @".dark-mode Preferences .icon-bell")] [CssBody(@"background-image: url(""Images/Icons/white/bell.png"");")]
	class DarkModePreferencesIconBellCssRule : CssRule
	{
		/// <summary>
		/// Both lookups must succeed, in this order. First the Preferences ancestor is found, then
		/// the dark-mode class is searched starting from that Preferences view rather than from the
		/// icon. A dark-mode class on a container between the icon and Preferences is therefore not
		/// what this rule keys on. A null from either lookup ends with false.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		/// <summary>
		/// Sets the white bell path on the matched icon and completes at once.
		/// </summary>
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/bell.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Same bell image as the Preferences rule above, but scoped to ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @".dark-mode ChallengeTypeSettings .icon-bell")] [CssBody(@"background-image: url(""Images/Icons/white/bell.png"");")]
	class DarkModeChallengeTypeSettingsIconBellCssRule : CssRule
	{
		/// <summary>
		/// Same two-step lookup as the Preferences bell rule, with ChallengeTypeSettings as the
		/// page type. The class search starts from that page, not from the icon.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/bell.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Page:dark bell rule for Preferences. It matches when a dark Page encloses the Preferences
	/// view rather than when a class is present.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @"Page:dark Preferences .icon-bell")] [CssBody(@"background-image: url(""Images/Icons/white/bell.png"");")]
	class PageDarkPreferencesIconBellCssRule : CssRule
	{
		/// <summary>
		/// Starting from the Preferences parent, climbs until a Page whose pseudo state holds dark
		/// is found. Hitting a null parent before that returns false.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/bell.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Page:dark bell rule for ChallengeTypeSettings. This completes the four bell rules: two page
	/// types, each with a class-based and a pseudo-state-based variant.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @"Page:dark ChallengeTypeSettings .icon-bell")] [CssBody(@"background-image: url(""Images/Icons/white/bell.png"");")]
	class PageDarkChallengeTypeSettingsIconBellCssRule : CssRule
	{
		/// <summary>
		/// Same upward walk as the flag rule: it skips the found ChallengeTypeSettings itself and
		/// stops at the first dark Page above it.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/bell.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Tablet icon, dark-mode class variant on Preferences. The tablet icon has the same four-rule
	/// layout as the bell.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @".dark-mode Preferences .icon-tablet")] [CssBody(@"background-image: url(""Images/Icons/white/tablet.png"");")]
	class DarkModePreferencesIconTabletCssRule : CssRule
	{
		/// <summary>
		/// Requires a Preferences ancestor, then a dark-mode class found from that page upward.
		/// Either missing gives false.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		/// <summary>
		/// Applies the white tablet image; no other style property is changed.
		/// </summary>
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/tablet.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Tablet icon, dark-mode class variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @".dark-mode ChallengeTypeSettings .icon-tablet")] [CssBody(@"background-image: url(""Images/Icons/white/tablet.png"");")]
	class DarkModeChallengeTypeSettingsIconTabletCssRule : CssRule
	{
		/// <summary>
		/// The page lookup comes first, so an icon outside ChallengeTypeSettings fails here even
		/// when a dark-mode class is present above it.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/tablet.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Tablet icon, Page:dark variant on Preferences.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @"Page:dark Preferences .icon-tablet")] [CssBody(@"background-image: url(""Images/Icons/white/tablet.png"");")]
	class PageDarkPreferencesIconTabletCssRule : CssRule
	{
		/// <summary>
		/// Climbs from the Preferences parent to the nearest Page holding the dark state. A Page
		/// without it is passed over, not treated as a failure.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/tablet.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Tablet icon, Page:dark variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @"Page:dark ChallengeTypeSettings .icon-tablet")] [CssBody(@"background-image: url(""Images/Icons/white/tablet.png"");")]
	class PageDarkChallengeTypeSettingsIconTabletCssRule : CssRule
	{
		/// <summary>
		/// Matches only when some Page above ChallengeTypeSettings carries dark in its pseudo
		/// state.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/tablet.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Accent icon, dark-mode class variant on Preferences. It points to a different selector
	/// source line than the bell and tablet rules but follows the same pattern.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:14", @".dark-mode Preferences .icon-accent")] [CssBody(@"background-image: url(""Images/Icons/white/accent-icon.png"");")]
	class DarkModePreferencesIconAccentCssRule : CssRule
	{
		/// <summary>
		/// Preferences ancestor first, then the dark-mode class searched from it. Both must be
		/// non-null for a match.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		/// <summary>
		/// Uses the accent-icon file name, which differs from the selector's icon-accent class
		/// name.
		/// </summary>
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/accent-icon.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Accent icon, dark-mode class variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:14", @".dark-mode ChallengeTypeSettings .icon-accent")] [CssBody(@"background-image: url(""Images/Icons/white/accent-icon.png"");")]
	class DarkModeChallengeTypeSettingsIconAccentCssRule : CssRule
	{
		/// <summary>
		/// Same two lookups with ChallengeTypeSettings as the required page type.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/accent-icon.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Accent icon, Page:dark variant on Preferences.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:14", @"Page:dark Preferences .icon-accent")] [CssBody(@"background-image: url(""Images/Icons/white/accent-icon.png"");")]
	class PageDarkPreferencesIconAccentCssRule : CssRule
	{
		/// <summary>
		/// The search begins above Preferences and ends at the first Page whose pseudo state
		/// includes dark; null means no dark Page encloses it.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/accent-icon.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Accent icon, Page:dark variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:14", @"Page:dark ChallengeTypeSettings .icon-accent")] [CssBody(@"background-image: url(""Images/Icons/white/accent-icon.png"");")]
	class PageDarkChallengeTypeSettingsIconAccentCssRule : CssRule
	{
		/// <summary>
		/// Same walk as the other Page:dark rules. A ChallengeTypeSettings with no parent returns
		/// false on the first pass through the loop.
		/// </summary>
		public override bool Matches(View view){ view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/accent-icon.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Copy icon, dark-mode class variant on Preferences.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @".dark-mode Preferences .icon-copy")] [CssBody(@"background-image: url(""Images/Icons/white/copy.png"");")]
	class DarkModePreferencesIconCopyCssRule : CssRule
	{
		/// <summary>
		/// Succeeds only when a Preferences view encloses the icon and a dark-mode class is found
		/// from that view.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/copy.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Copy icon, dark-mode class variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @".dark-mode ChallengeTypeSettings .icon-copy")] [CssBody(@"background-image: url(""Images/Icons/white/copy.png"");")]
	class DarkModeChallengeTypeSettingsIconCopyCssRule : CssRule
	{
		/// <summary>
		/// ChallengeTypeSettings ancestor first, then the dark-mode class from there.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/copy.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Copy icon, Page:dark variant on Preferences.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @"Page:dark Preferences .icon-copy")] [CssBody(@"background-image: url(""Images/Icons/white/copy.png"");")]
	class PageDarkPreferencesIconCopyCssRule : CssRule
	{
		/// <summary>
		/// Walks upward from the Preferences parent, testing each view for being a Page with the
		/// dark pseudo state.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/copy.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Copy icon, Page:dark variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:12", @"Page:dark ChallengeTypeSettings .icon-copy")] [CssBody(@"background-image: url(""Images/Icons/white/copy.png"");")]
	class PageDarkChallengeTypeSettingsIconCopyCssRule : CssRule
	{
		/// <summary>
		/// Returns true at the first dark Page above ChallengeTypeSettings and false once the
		/// parent chain runs out.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/copy.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Review-format icon, dark-mode class variant on Preferences. Its image file name adds an
	/// -icon suffix to the class name.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:16", @".dark-mode Preferences .icon-review-format")] [CssBody(@"background-image: url(""Images/Icons/white/review-format-icon.png"");")]
	class DarkModePreferencesIconReviewFormatCssRule : CssRule
	{
		/// <summary>
		/// Standard two-step check: page type, then the dark-mode class searched from that page.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/review-format-icon.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Review-format icon, dark-mode class variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:16", @".dark-mode ChallengeTypeSettings .icon-review-format")] [CssBody(@"background-image: url(""Images/Icons/white/review-format-icon.png"");")]
	class DarkModeChallengeTypeSettingsIconReviewFormatCssRule : CssRule
	{
		/// <summary>
		/// Same checks with ChallengeTypeSettings as the page type.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/review-format-icon.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Review-format icon, Page:dark variant on Preferences.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:16", @"Page:dark Preferences .icon-review-format")] [CssBody(@"background-image: url(""Images/Icons/white/review-format-icon.png"");")]
	class PageDarkPreferencesIconReviewFormatCssRule : CssRule
	{
		/// <summary>
		/// Skips the Preferences view itself and stops at the first enclosing Page with dark in its
		/// pseudo state.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/review-format-icon.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Review-format icon, Page:dark variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:16", @"Page:dark ChallengeTypeSettings .icon-review-format")] [CssBody(@"background-image: url(""Images/Icons/white/review-format-icon.png"");")]
	class PageDarkChallengeTypeSettingsIconReviewFormatCssRule : CssRule
	{
		/// <summary>
		/// Same parent walk; a Page without the dark state is passed over and the climb continues.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/review-format-icon.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Aa icon, dark-mode class variant on Preferences. Unlike the other rules, its CssSelector
	/// attribute gives no source location, only the selector.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"", @".dark-mode Preferences .icon-aa")] [CssBody(@"background-image: url(""Images/Icons/white/Aa.png"");")]
	class DarkModePreferencesIconAaCssRule : CssRule
	{
		/// <summary>
		/// Needs a Preferences ancestor and a dark-mode class found from it.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		/// <summary>
		/// Sets the white Aa image. The path keeps the capitalised file name while the selector
		/// class is lower case.
		/// </summary>
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/Aa.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Aa icon, dark-mode class variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"", @".dark-mode ChallengeTypeSettings .icon-aa")] [CssBody(@"background-image: url(""Images/Icons/white/Aa.png"");")]
	class DarkModeChallengeTypeSettingsIconAaCssRule : CssRule
	{
		/// <summary>
		/// Page type first, then the dark-mode class; a null from either gives false.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/Aa.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Aa icon, Page:dark variant on Preferences.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"", @"Page:dark Preferences .icon-aa")] [CssBody(@"background-image: url(""Images/Icons/white/Aa.png"");")]
	class PageDarkPreferencesIconAaCssRule : CssRule
	{
		/// <summary>
		/// Climbs from above Preferences to the nearest dark Page, or returns false at the top of
		/// the tree.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/Aa.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Aa icon, Page:dark variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"", @"Page:dark ChallengeTypeSettings .icon-aa")] [CssBody(@"background-image: url(""Images/Icons/white/Aa.png"");")]
	class PageDarkChallengeTypeSettingsIconAaCssRule : CssRule
	{
		/// <summary>
		/// Matches when a Page above ChallengeTypeSettings has dark in its pseudo state.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = view.parent; while (true) { if (view == null) return false; if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break; view = view.parent; } return true; }
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/Aa.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Card background icon, dark-mode class variant on Preferences. For this icon the file has
	/// only the two class-based rules, so a Page:dark state alone does not switch its image.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:19", @".dark-mode Preferences .icon-cardbackground")] [CssBody(@"background-image: url(""Images/Icons/white/card-background.png"");")]
	class DarkModePreferencesIconCardbackgroundCssRule : CssRule
	{
		/// <summary>
		/// Preferences ancestor first, then the dark-mode class searched upward from it.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		/// <summary>
		/// Sets the white card-background image, whose file name is hyphenated unlike the
		/// cardbackground class.
		/// </summary>
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/card-background.png";return Task.CompletedTask; }
	}
	/// <summary>
	/// Card background icon, dark-mode class variant on ChallengeTypeSettings.
	/// </summary>
	[EscapeGCop("Auto-generated")] [CssSelector(@"App.UI/Styles/Templates/Basics.scss:19", @".dark-mode ChallengeTypeSettings .icon-cardbackground")] [CssBody(@"background-image: url(""Images/Icons/white/card-background.png"");")]
	class DarkModeChallengeTypeSettingsIconCardbackgroundCssRule : CssRule
	{
		/// <summary>
		/// Same two lookups with ChallengeTypeSettings. Without a dark-mode class above that page,
		/// this icon keeps whatever image other rules give it.
		/// </summary>
		public override bool Matches(View view) { view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view); if (view == null) return false; view = CssEngine.FindParentByCssClass(view, @"dark-mode"); if (view == null) return false;return true; }
		/// <summary>
		/// Applies the white card-background image and returns a completed task.
		/// </summary>
		public override Task Apply(View view) { view.Css.BackgroundImagePath = @"Images/Icons/white/card-background.png";return Task.CompletedTask; }
	}
}
