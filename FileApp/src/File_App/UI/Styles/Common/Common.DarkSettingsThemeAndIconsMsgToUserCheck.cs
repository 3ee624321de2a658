/*
 * Dark-theme style rules for the Preferences and ChallengeTypeSettings pages. Each class pairs a
 * selector with one fixed background image: Matches decides whether a view qualifies, and Apply
 * writes that image path into the view's Css. The ".dark-mode" rules look upward from the
 * enclosing page for an ancestor carrying the dark-mode class. The "Page:dark" rules walk the
 * parent chain above that page until they reach a Page whose pseudo state holds the word dark. The
 * #ThemeDark.IconButtonLeftSelected rules test the view's own id and class before any walk. The
 * rules share no state, and each Apply touches only the view it is given.
 */
using File_App.UI.Styles.Common;
using Zebble.Services;
using System.Threading.Tasks;
using Zebble;

namespace File_App.UI.Styles.Common;

/// <summary>
/// The image path in Apply is a literal that repeats the url in CssBody, so changing the icon means
/// editing both places.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:145", "Page:dark ChallengeTypeSettings #ThemeDark")]
[CssBody("background-image: url(\"Images/Icons/gray/moon.png\");")]
class PageDarkChallengeTypeSettingsThemeDarkCssRule : CssRule
{
    /// <summary>
    /// Returns true only when the view has a ChallengeTypeSettings ancestor and, higher up, a Page
    /// in the dark pseudo state.
    /// </summary>
    public override bool Matches(View view)
    {
        // A null result means the view sits outside any ChallengeTypeSettings page, so the rule
        // fails at once.
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // The walk starts at the page's parent, so the ChallengeTypeSettings page itself is never
        // tested for the dark state; only pages above it are.
        view = view.Parent;
        while(view is not null)
        {
            // PseudoCssState may be null; the ?. and ?? false treat a missing state as not dark,
            // so the loop climbs on instead of throwing.
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        // Running past the root leaves view null. Example: Page(:dark) > ChallengeTypeSettings >
        // view. The walk starts at the outer Page, finds dark, breaks and returns true.
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// Sets the gray moon image synchronously; it does not check Matches itself and returns an
    /// already completed task because there is no asynchronous work.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/gray/moon.png"; return Task.CompletedTask; }
}

[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:145", ".dark-mode Preferences #ThemeDark.IconButtonLeftSelected")]
[CssBody("background-image: url(\"Images/Icons/black/moon.png\");")]
class DarkModePreferencesThemeDarkIconButtonLeftSelectedCssRule : CssRule
{
    /// <summary>
    /// Requires the ThemeDark id, the IconButtonLeftSelected class, a Preferences ancestor, and a
    /// dark-mode ancestor above that page.
    /// </summary>
    public override bool Matches(View view)
    {
        // Both the id and the class must hold. These cheap checks run first, so most views are
        // rejected before any ancestor lookup.
        if (view.Id != "ThemeDark" || !HasClass(view, "IconButtonLeftSelected")) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        // The class search begins at the Preferences page found above, not at the button, which
        // keeps the selector's order of dark-mode outside Preferences.
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// The selected ThemeDark button gets the black moon, where the unselected ThemeDark rule uses
    /// the gray one.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/black/moon.png"; return Task.CompletedTask; }
}

[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:145", ".dark-mode ChallengeTypeSettings #ThemeDark.IconButtonLeftSelected")]
[CssBody("background-image: url(\"Images/Icons/black/moon.png\");")]
class DarkModeChallengeTypeSettingsThemeDarkIconButtonLeftSelectedCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The id and class test mirrors the Preferences variant; only the page type differs.
        if (view.Id != "ThemeDark" || !HasClass(view, "IconButtonLeftSelected")) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // A null result means no dark-mode class exists above this ChallengeTypeSettings page.
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// Same black moon image as the Preferences variant, so the selected button looks alike on both
    /// pages.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/black/moon.png"; return Task.CompletedTask; }
}

[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:145", "Page:dark Preferences #ThemeDark.IconButtonLeftSelected")]
[CssBody("background-image: url(\"Images/Icons/black/moon.png\");")]
class PageDarkPreferencesThemeDarkIconButtonLeftSelectedCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Rejects early unless the view is the ThemeDark button in its selected state.
        if (view.Id != "ThemeDark" || !HasClass(view, "IconButtonLeftSelected")) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        // Climbing starts above the Preferences page, so a dark state on Preferences itself does
        // not count.
        view = view.Parent;
        while(view is not null)
        {
            // The first Page found with "dark" in its pseudo state ends the loop; any pages in
            // between are skipped over.
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// Writes the black moon path onto this view only.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/black/moon.png"; return Task.CompletedTask; }
}

[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:145", "Page:dark ChallengeTypeSettings #ThemeDark.IconButtonLeftSelected")]
[CssBody("background-image: url(\"Images/Icons/black/moon.png\");")]
class PageDarkChallengeTypeSettingsThemeDarkIconButtonLeftSelectedCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Same id and class gate as the other selected-ThemeDark rules.
        if (view.Id != "ThemeDark" || !HasClass(view, "IconButtonLeftSelected")) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // Moves to the parent before looping, so the search covers only pages that enclose
        // ChallengeTypeSettings.
        view = view.Parent;
        while(view is not null)
        {
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        // A null view here means the parent chain ended without a dark Page.
        if (view == null) return false;
        return true;
    }
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/black/moon.png"; return Task.CompletedTask; }
}

/// <summary>
/// Gray sun icon for ThemeLight under a dark-mode ancestor of Preferences.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode Preferences #ThemeLight")]
[CssBody("background-image: url(\"Images/Icons/gray/sun.png\");")]
class DarkModePreferencesThemeLightCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Only the page ancestry is tested here, with no id or class test on the view.
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        // A Preferences page with no dark-mode ancestor gives null and no match.
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// Gray sun path, assigned directly without waiting.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/gray/sun.png"; return Task.CompletedTask; }
}

[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode ChallengeTypeSettings #ThemeLight")]
[CssBody("background-image: url(\"Images/Icons/gray/sun.png\");")]
class DarkModeChallengeTypeSettingsThemeLightCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // No ChallengeTypeSettings ancestor means false before the class search runs.
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // Looks for the dark-mode class only from this page upward.
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// Same gray sun as the Preferences ThemeLight rule.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/gray/sun.png"; return Task.CompletedTask; }
}

/// <summary>
/// Gray sun for ThemeLight when a dark Page encloses Preferences.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:134", "Page:dark Preferences #ThemeLight")]
[CssBody("background-image: url(\"Images/Icons/gray/sun.png\");")]
class PageDarkPreferencesThemeLightCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        // The walk begins one level above Preferences.
        view = view.Parent;
        while(view is not null)
        {
            // A null PseudoCssState counts as not dark, and the loop keeps climbing.
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        // The loop ran out of parents, so no dark Page encloses this one.
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// The Preferences path and the ChallengeTypeSettings path both end in this same image.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/gray/sun.png"; return Task.CompletedTask; }
}

/// <summary>
/// Gray sun for ThemeLight when a dark Page encloses ChallengeTypeSettings.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:134", "Page:dark ChallengeTypeSettings #ThemeLight")]
[CssBody("background-image: url(\"Images/Icons/gray/sun.png\");")]
class PageDarkChallengeTypeSettingsThemeLightCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The walk needs this page as its starting point, so a missing page gives false.
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        view = view.Parent;
        while(view is not null)
        {
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        // The match needs the walk to have broken out on a dark Page.
        if (view == null) return false;
        return true;
    }
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/gray/sun.png"; return Task.CompletedTask; }
}

/// <summary>
/// White message-circle icon in Preferences under a dark-mode ancestor.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:147", ".dark-mode Preferences .icon-msg")]
[CssBody("background-image: url(\"Images/Icons/white/message-circle.png\");")]
class DarkModePreferencesIconMsgCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Same two-step ancestry check as the other .dark-mode Preferences rules.
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// A white icon to show on a dark background.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/message-circle.png"; return Task.CompletedTask; }
}

[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:147", ".dark-mode ChallengeTypeSettings .icon-msg")]
[CssBody("background-image: url(\"Images/Icons/white/message-circle.png\");")]
class DarkModeChallengeTypeSettingsIconMsgCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Finds the enclosing ChallengeTypeSettings page first; the class search depends on it.
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// The same white message-circle as the Preferences variant.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/message-circle.png"; return Task.CompletedTask; }
}

/// <summary>
/// White message-circle when a dark Page encloses Preferences.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:147", "Page:dark Preferences .icon-msg")]
[CssBody("background-image: url(\"Images/Icons/white/message-circle.png\");")]
class PageDarkPreferencesIconMsgCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        // Starting from the parent leaves the Preferences page out of the dark-state test.
        view = view.Parent;
        while(view is not null)
        {
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        // Null means no dark Page was found all the way to the root.
        if (view == null) return false;
        return true;
    }
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/message-circle.png"; return Task.CompletedTask; }
}

/// <summary>
/// White message-circle when a dark Page encloses ChallengeTypeSettings.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:147", "Page:dark ChallengeTypeSettings .icon-msg")]
[CssBody("background-image: url(\"Images/Icons/white/message-circle.png\");")]
class PageDarkChallengeTypeSettingsIconMsgCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // The search covers only ancestors above ChallengeTypeSettings.
        view = view.Parent;
        while(view is not null)
        {
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// Sets the path and finishes at once.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/message-circle.png"; return Task.CompletedTask; }
}

/// <summary>
/// White clipboard icon in Preferences under a dark-mode ancestor.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:149", ".dark-mode Preferences .icon-clipboard")]
[CssBody("background-image: url(\"Images/Icons/white/clipboard.png\");")]
class DarkModePreferencesIconClipboardCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Without a Preferences ancestor the rule cannot match.
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// The white clipboard variant for dark backgrounds.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/clipboard.png"; return Task.CompletedTask; }
}

/// <summary>
/// White clipboard in ChallengeTypeSettings under a dark-mode ancestor.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:149", ".dark-mode ChallengeTypeSettings .icon-clipboard")]
[CssBody("background-image: url(\"Images/Icons/white/clipboard.png\");")]
class DarkModeChallengeTypeSettingsIconClipboardCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // The dark-mode class must be found from the page upward.
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/clipboard.png"; return Task.CompletedTask; }
}

/// <summary>
/// White clipboard when a dark Page encloses Preferences.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:149", "Page:dark Preferences .icon-clipboard")]
[CssBody("background-image: url(\"Images/Icons/white/clipboard.png\");")]
class PageDarkPreferencesIconClipboardCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        // Climbing begins above Preferences, as in the other Page:dark rules.
        view = view.Parent;
        while(view is not null)
        {
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        // Null after the loop means no match.
        if (view == null) return false;
        return true;
    }
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/clipboard.png"; return Task.CompletedTask; }
}

/// <summary>
/// White clipboard when a dark Page encloses ChallengeTypeSettings.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:149", "Page:dark ChallengeTypeSettings .icon-clipboard")]
[CssBody("background-image: url(\"Images/Icons/white/clipboard.png\");")]
class PageDarkChallengeTypeSettingsIconClipboardCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // The walk runs from the page's parent to the root, or until the first dark Page.
        view = view.Parent;
        while(view is not null)
        {
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// The same clipboard image as the other three clipboard rules.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/clipboard.png"; return Task.CompletedTask; }
}

/// <summary>
/// White volume-1 icon in Preferences under a dark-mode ancestor.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode Preferences .icon-volume1")]
[CssBody("background-image: url(\"Images/Icons/white/volume-1.png\");")]
class DarkModePreferencesIconVolume1CssRule : CssRule
{
    public override bool Matches(View view)
    {
        // The page lookup comes first, and the class search starts from its result.
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// The white volume icon for dark backgrounds.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/volume-1.png"; return Task.CompletedTask; }
}

/// <summary>
/// White volume-1 in ChallengeTypeSettings under a dark-mode ancestor.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode ChallengeTypeSettings .icon-volume1")]
[CssBody("background-image: url(\"Images/Icons/white/volume-1.png\");")]
class DarkModeChallengeTypeSettingsIconVolume1CssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // A null here means the page has no dark-mode ancestor.
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/volume-1.png"; return Task.CompletedTask; }
}

/// <summary>
/// White volume-1 when a dark Page encloses Preferences.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:134", "Page:dark Preferences .icon-volume1")]
[CssBody("background-image: url(\"Images/Icons/white/volume-1.png\");")]
class PageDarkPreferencesIconVolume1CssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        // Skips the Preferences page itself before testing pseudo states.
        view = view.Parent;
        while(view is not null)
        {
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// Assigns the path; no asynchronous work is started.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/volume-1.png"; return Task.CompletedTask; }
}

/// <summary>
/// White volume-1 when a dark Page encloses ChallengeTypeSettings.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:134", "Page:dark ChallengeTypeSettings .icon-volume1")]
[CssBody("background-image: url(\"Images/Icons/white/volume-1.png\");")]
class PageDarkChallengeTypeSettingsIconVolume1CssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // The dark-state search begins above ChallengeTypeSettings.
        view = view.Parent;
        while(view is not null)
        {
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// The same volume image as the Preferences variant.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/volume-1.png"; return Task.CompletedTask; }
}

/// <summary>
/// Light pronounce icon in Preferences under a dark-mode ancestor; its image sits directly in
/// Images/Icons, not in a color folder.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:153", ".dark-mode Preferences .icon-pronounce")]
[CssBody("background-image: url(\"Images/Icons/PronounceOn-light.png\");")]
class DarkModePreferencesIconPronounceCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Returns false early when the view is outside Preferences.
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// Uses the light pronounce image for dark backgrounds.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/PronounceOn-light.png"; return Task.CompletedTask; }
}

/// <summary>
/// Light pronounce icon in ChallengeTypeSettings under a dark-mode ancestor.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:153", ".dark-mode ChallengeTypeSettings .icon-pronounce")]
[CssBody("background-image: url(\"Images/Icons/PronounceOn-light.png\");")]
class DarkModeChallengeTypeSettingsIconPronounceCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // The class lookup runs only after the page was found.
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/PronounceOn-light.png"; return Task.CompletedTask; }
}

/// <summary>
/// Light pronounce icon when a dark Page encloses Preferences.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:153", "Page:dark Preferences .icon-pronounce")]
[CssBody("background-image: url(\"Images/Icons/PronounceOn-light.png\");")]
class PageDarkPreferencesIconPronounceCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        // Begins the upward walk one level above Preferences.
        view = view.Parent;
        while(view is not null)
        {
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// Same image as the .dark-mode variant, so both ways of marking dark mode look the same.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/PronounceOn-light.png"; return Task.CompletedTask; }
}

/// <summary>
/// Light pronounce icon when a dark Page encloses ChallengeTypeSettings.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:153", "Page:dark ChallengeTypeSettings .icon-pronounce")]
[CssBody("background-image: url(\"Images/Icons/PronounceOn-light.png\");")]
class PageDarkChallengeTypeSettingsIconPronounceCssRule : CssRule
{
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
        if (view == null) return false;
        // The page itself is excluded from the dark-state test.
        view = view.Parent;
        while(view is not null)
        {
            if (view is Zebble.Page && ((((view).PseudoCssState)?.ContainsWholeWord("dark", true)) ?? false)) break;
            view = view.Parent;
        }
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// Sets the light pronounce path on this view only.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/PronounceOn-light.png"; return Task.CompletedTask; }
}

/// <summary>
/// White user-check icon in Preferences under a dark-mode ancestor.
/// </summary>
[Olive.EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode Preferences .icon-user-check")]
[CssBody("background-image: url(\"Images/Icons/white/user-check.png\");")]
class DarkModePreferencesIconUserCheckCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // Both ancestor lookups must succeed for a match; this is the first of them.
        view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
        if (view == null) return false;
        // A missing dark-mode ancestor ends the match with false.
        view = CssEngine.FindParentByCssClass(view, "dark-mode");
        if (view == null) return false;
        return true;
    }
    /// <summary>
    /// The white user-check image for dark backgrounds, set synchronously.
    /// </summary>
    public override Task Apply(Zebble.View view) { view.Css.BackgroundImagePath = "Images/Icons/white/user-check.png"; return Task.CompletedTask; }
}
