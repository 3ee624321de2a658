/*
 * Styles views on the Preferences and ChallengeTypeSettings pages, chiefly the logout link, theme
 * and accent buttons and icons. Each class is a Zebble CssRule with two overrides: Matches decides
 * whether a view qualifies by walking up its parent chain, and Apply writes fixed style values
 * into the view's Css object. The attributes on each class record a stylesheet location, a
 * selector and the declarations that Apply reproduces in code. Most rules come in pairs with
 * identical Apply bodies, one per page type. No state is shared between rules, and every Apply
 * finishes synchronously.
 */
using File_App.UI.Styles;

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// The selector and body attributes describe the rule, but the behaviour comes from the two
	/// overrides below, so changing a declaration means editing both the CssBodyAttribute text and
	/// Apply, or they will disagree.
	/// </summary>
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:120", "ChallengeTypeSettings #LogoutLink ImageView")]
	[Zebble.Services.CssBodyAttribute("margin-top: 0;")]
	internal class ChallengeTypeSettingsLogoutLinkImageViewCssRule: Zebble.Services.CssRule
	{
		/// <summary>
		/// Tests the selector from right to left: first the LogoutLink element, then the page above
		/// it. A false result from either step ends the match.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			// Reassigning view means the page search below starts from the element found here, not
			// from the original view; a null result means no LogoutLink exists in the chain.
			view = Zebble.Services.CssEngine.FindParentById(view, "LogoutLink");
			if (view is null) return false;
			// Searching for the page type from the LogoutLink element means a LogoutLink on some
			// other page fails the match. For example, an image inside LogoutLink inside a
			// ChallengeTypeSettings page returns true.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		/// <summary>
		/// Apply receives an untyped view, and the body converts it before styling.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView)
		{
			// The direct cast throws InvalidCastException for any view that is not a
			// Zebble.ImageView, so Apply depends on being handed an image view.
			var view = (Zebble.ImageView)untypedView;
			// Only the top margin is set, which matches "margin-top: 0"; the other three margins
			// keep whatever values they already had.
			view.Css.Margin.Top = 0.0f;
			// The style change is synchronous, so an already completed task satisfies the
			// Task-returning contract without scheduling work.
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:120", "Preferences #LogoutLink .MenuText")]
	[Zebble.Services.CssBodyAttribute("margin-right: 15px;")]
	internal class PreferencesLogoutLinkMenuTextCssRule: Zebble.Services.CssRule
	{
		/// <summary>
		/// Same two-step ancestor walk as the ChallengeTypeSettings LogoutLink rules, except the
		/// page type required is Preferences.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			// A null here stops the match before the page lookup runs, so the Preferences search
			// happens only when a LogoutLink element was found.
			view = Zebble.Services.CssEngine.FindParentById(view, "LogoutLink");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		/// <summary>
		/// Unlike the image rule, this Apply uses the base View type directly, since a margin is
		/// available on any view's Css.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// 15.0f is the float form of "15px" in the body attribute; only the right margin
			// changes.
			view.Css.Margin.Right = 15.0f;
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:120", "ChallengeTypeSettings #LogoutLink .MenuText")]
	[Zebble.Services.CssBodyAttribute("margin-right: 15px;")]
	internal class ChallengeTypeSettingsLogoutLinkMenuTextCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentById(view, "LogoutLink");
			if (view is null) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Identical to the Preferences version; the two pages share the 15-unit right margin
			// on the menu text.
			view.Css.Margin.Right = 15.0f;
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:120", "Preferences #ThemeDark")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/moon2.png\"); background-position: center;")]
	internal class PreferencesThemeDarkCssRule: Zebble.Services.CssRule
	{
		/// <summary>
		/// Matches here tests only for a Preferences ancestor and returns whether one was found; no
		/// id test appears in this method.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			// The result is null when the parent chain contains no Preferences page, and the rule
			// then declines the view.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// "background-position: center" becomes Alignment.Middle, so the background image is
			// centred in the view.
			view.Css.BackgroundImageAlignment = Zebble.Alignment.Middle;
			// The path is relative, in the same form as the url() in the body attribute.
			view.Css.BackgroundImagePath = "Images/Icons/black/moon2.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:120", "ChallengeTypeSettings #ThemeDark")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/moon2.png\"); background-position: center;")]
	internal class ChallengeTypeSettingsThemeDarkCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Same values as the Preferences dark-theme rule; the two stay in step only if both
			// are edited together.
			view.Css.BackgroundImageAlignment = Zebble.Alignment.Middle;
			view.Css.BackgroundImagePath = "Images/Icons/black/moon2.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:122", "Preferences #ThemeLight")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/sun2.png\"); background-position: center;")]
	internal class PreferencesThemeLightCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Sets the same centring as the dark-theme rules, so the two theme buttons position
			// their images alike.
			view.Css.BackgroundImageAlignment = Zebble.Alignment.Middle;
			view.Css.BackgroundImagePath = "Images/Icons/black/sun2.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:122", "ChallengeTypeSettings #ThemeLight")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/sun2.png\"); background-position: center;")]
	internal class ChallengeTypeSettingsThemeLightCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			view.Css.BackgroundImageAlignment = Zebble.Alignment.Middle;
			view.Css.BackgroundImagePath = "Images/Icons/black/sun2.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:120", "Preferences #ThemeLight.IconButtonMiddleSelected")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/white/sun.png\");")]
	internal class PreferencesThemeLightIconButtonMiddleSelectedCssRule: Zebble.Services.CssRule
	{
		/// <summary>
		/// Unlike the rules above, this one checks the view's own id and class before looking for
		/// the page, matching the compound selector "#ThemeLight.IconButtonMiddleSelected".
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			// The || short-circuits: HasClass runs only when the id is "ThemeLight". A view with
			// that id but without the class returns false at once, as does any other id.
			if (view.Id != "ThemeLight" || !Zebble.Services.CssRule.HasClass(view, "IconButtonMiddleSelected")) return false;
			// After the id and class checks pass, the view must still sit under a Preferences
			// page. For example, a selected ThemeLight button on that page gives true.
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// For a selected ThemeLight view, this rule and the plain ThemeLight rule both set
			// BackgroundImagePath, so the image shown depends on which Apply runs last. This body
			// leaves BackgroundImageAlignment untouched, so any Middle value set earlier stays.
			view.Css.BackgroundImagePath = "Images/Icons/white/sun.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:120", "ChallengeTypeSettings #ThemeLight.IconButtonMiddleSelected")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/white/sun.png\");")]
	internal class ChallengeTypeSettingsThemeLightIconButtonMiddleSelectedCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			// Same compound id-and-class test as the Preferences version, run before the page
			// lookup so a cheap rejection comes first.
			if (view.Id != "ThemeLight" || !Zebble.Services.CssRule.HasClass(view, "IconButtonMiddleSelected")) return false;
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// The selected state swaps only the image path and sets no other style.
			view.Css.BackgroundImagePath = "Images/Icons/white/sun.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:124", "Preferences #AccentBritish")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/white/uk-flag.png\"); background-position: center; padding: 5px;")]
	internal class PreferencesAccentBritishCssRule: Zebble.Services.CssRule
	{
		/// <summary>
		/// Matches returns true for any view that has a Preferences page in its parent chain.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// The single-argument Padding call corresponds to "padding: 5px" with one value, that
			// is, 5 units on every side.
			view.Css.Padding(5.0f);
			// Applied before the image path, though the two assignments do not depend on each
			// other; each sets a separate Css property.
			view.Css.BackgroundImageAlignment = Zebble.Alignment.Middle;
			view.Css.BackgroundImagePath = "Images/Icons/white/uk-flag.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:124", "ChallengeTypeSettings #AccentBritish")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/white/uk-flag.png\"); background-position: center; padding: 5px;")]
	internal class ChallengeTypeSettingsAccentBritishCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Same padding, centring and image as the Preferences British accent rule.
			view.Css.Padding(5.0f);
			view.Css.BackgroundImageAlignment = Zebble.Alignment.Middle;
			view.Css.BackgroundImagePath = "Images/Icons/white/uk-flag.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:124", "Preferences #AccentAmerican")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/white/us-flag.png\"); background-position: center; padding: 5px;")]
	internal class PreferencesAccentAmericanCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Uses the same 5-unit padding and centring as the British accent, so the two accent
			// buttons differ only in image.
			view.Css.Padding(5.0f);
			view.Css.BackgroundImageAlignment = Zebble.Alignment.Middle;
			view.Css.BackgroundImagePath = "Images/Icons/white/us-flag.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:124", "ChallengeTypeSettings #AccentAmerican")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/white/us-flag.png\"); background-position: center; padding: 5px;")]
	internal class ChallengeTypeSettingsAccentAmericanCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Mirrors the Preferences American accent rule value for value.
			view.Css.Padding(5.0f);
			view.Css.BackgroundImageAlignment = Zebble.Alignment.Middle;
			view.Css.BackgroundImagePath = "Images/Icons/white/us-flag.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:120", "Preferences .icon")]
	[Zebble.Services.CssBodyAttribute("width: 25px; height: 34px; padding: 2px 5px 0 0; margin: 2px 5px 0 0; opacity: 0.85;")]
	internal class PreferencesIconCssRule: Zebble.Services.CssRule
	{
		/// <summary>
		/// Matches depends only on the page ancestor; nothing in this method reads the view's
		/// classes.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Height 34 and width 25 fix the view's box; the body's "width: 25px; height: 34px"
			// gives these values in the opposite order.
			view.Css.Height = 34.0f;
			view.Css.Width = 25.0f;
			// The named arguments expand the shorthand "2px 5px 0 0" in CSS top, right, bottom,
			// left order: top 2, right 5, bottom 0, left 0.
			view.Css.Padding(top: 2.0f, right: 5.0f, bottom: 0.0f, left: 0.0f);
			// Margin uses the same four values as padding, again in top, right, bottom, left
			// order.
			view.Css.Margin(top: 2.0f, right: 5.0f, bottom: 0.0f, left: 0.0f);
			// Opacity is a 0 to 1 fraction, so 0.85f makes the view 85% opaque.
			view.Css.Opacity = 0.85f;
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:120", "ChallengeTypeSettings .icon")]
	[Zebble.Services.CssBodyAttribute("width: 25px; height: 34px; padding: 2px 5px 0 0; margin: 2px 5px 0 0; opacity: 0.85;")]
	internal class ChallengeTypeSettingsIconCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Same box size, spacing and opacity as the Preferences icon rule, so icons on both
			// pages render alike.
			view.Css.Height = 34.0f;
			view.Css.Width = 25.0f;
			view.Css.Padding(top: 2.0f, right: 5.0f, bottom: 0.0f, left: 0.0f);
			view.Css.Margin(top: 2.0f, right: 5.0f, bottom: 0.0f, left: 0.0f);
			view.Css.Opacity = 0.85f;
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:126", "Preferences .icon-pronounce")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/PronounceOff-light.png\");")]
	internal class PreferencesIconPronounceCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Sets only the background image, leaving size and spacing to any other rule that
			// applies to the same view.
			view.Css.BackgroundImagePath = "Images/Icons/PronounceOff-light.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:126", "ChallengeTypeSettings .icon-pronounce")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/PronounceOff-light.png\");")]
	internal class ChallengeTypeSettingsIconPronounceCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Same image as the Preferences pronounce rule.
			view.Css.BackgroundImagePath = "Images/Icons/PronounceOff-light.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:126", "Preferences .icon-volume1")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/volume-1.png\");")]
	internal class PreferencesIconVolume1CssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// The path points into the black icon folder, as do the other icon rules below; the
			// accent flags and the selected sun use the white folder.
			view.Css.BackgroundImagePath = "Images/Icons/black/volume-1.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:126", "ChallengeTypeSettings .icon-volume1")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/volume-1.png\");")]
	internal class ChallengeTypeSettingsIconVolume1CssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Mirrors the Preferences volume rule.
			view.Css.BackgroundImagePath = "Images/Icons/black/volume-1.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("SharedUI/Styles/CSS/Templates/_Core.scss:128", "Preferences .icon-clipboard")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/clipboard.png\");")]
	internal class PreferencesIconClipboardCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// This rule's selector attribute names a different stylesheet path from most rules
			// here, but Apply works the same way, setting only the image.
			view.Css.BackgroundImagePath = "Images/Icons/black/clipboard.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("SharedUI/Styles/CSS/Templates/_Core.scss:128", "ChallengeTypeSettings .icon-clipboard")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/clipboard.png\");")]
	internal class ChallengeTypeSettingsIconClipboardCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Same clipboard image as the Preferences version.
			view.Css.BackgroundImagePath = "Images/Icons/black/clipboard.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:129", "Preferences .icon-user-check")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/user-check.png\");")]
	internal class PreferencesIconUserCheckCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Only the background image is set.
			view.Css.BackgroundImagePath = "Images/Icons/black/user-check.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:129", "ChallengeTypeSettings .icon-user-check")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/user-check.png\");")]
	internal class ChallengeTypeSettingsIconUserCheckCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Mirrors the Preferences user-check rule.
			view.Css.BackgroundImagePath = "Images/Icons/black/user-check.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:130", "Preferences .icon-check")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/check.png\");")]
	internal class PreferencesIconCheckCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Only the background image is set.
			view.Css.BackgroundImagePath = "Images/Icons/black/check.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:130", "ChallengeTypeSettings .icon-check")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/check.png\");")]
	internal class ChallengeTypeSettingsIconCheckCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Same check image as the Preferences version.
			view.Css.BackgroundImagePath = "Images/Icons/black/check.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("SharedUI/Styles/CSS/Templates/_Core.scss:133", "Preferences .icon-caret")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/chevron-right.png\"); width: 15px; height: 37px;")]
	internal class PreferencesIconCaretCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// The caret has its own box of 15 by 37, narrower and taller than the 25 by 34 set by
			// the icon rules. If both rules reach the same view, its size depends on which Apply
			// runs last.
			view.Css.Height = 37.0f;
			view.Css.Width = 15.0f;
			// Set with the size in one Apply, so the chevron image and its box change together.
			view.Css.BackgroundImagePath = "Images/Icons/black/chevron-right.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("SharedUI/Styles/CSS/Templates/_Core.scss:130", "ChallengeTypeSettings .icon-caret")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/chevron-right.png\"); width: 15px; height: 37px;")]
	internal class ChallengeTypeSettingsIconCaretCssRule: Zebble.Services.CssRule
	{
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Same size and image as the Preferences caret, although the two selector attributes
			// record different line numbers.
			view.Css.Height = 37.0f;
			view.Css.Width = 15.0f;
			view.Css.BackgroundImagePath = "Images/Icons/black/chevron-right.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
	[Olive.EscapeGCopAttribute("Auto-generated")]
	[Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:129", "Preferences .icon-settings")]
	[Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/settings.png\");")]
	internal class PreferencesIconSettingsCssRule: Zebble.Services.CssRule
	{
		/// <summary>
		/// Matches needs only a Preferences ancestor. Unlike the other icon rules, this one has no
		/// ChallengeTypeSettings counterpart.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{
			view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
			if (view is null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view)
		{
			// Only the background image is set, from the black icon folder.
			view.Css.BackgroundImagePath = "Images/Icons/black/settings.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
	}
}
