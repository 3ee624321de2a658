/*
 * Style rules for the sign-in screens. Each class pairs a Matches test with an Apply step: Matches
 * walks up the view tree from a candidate view to see whether its ancestors fit one selector, and
 * Apply writes fixed CSS values onto that view. Most selectors come in pairs, one for the
 * SignInOrSignUp page and one for the LoginOptions page. Dark variants come in two forms: a
 * dark-mode CSS class on an ancestor, or a Page whose pseudo state holds dark. Light and dark
 * rules set the same properties to different values, so a view's final value depends on which
 * matching rules are applied and in what order.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using UI = global::UI;

namespace File_App.UI.Styles.Common;

/// <summary>
/// The selector and body attributes state the rule in CSS form, and Matches and Apply carry out the
/// same selector and body in code, so a change to one should be mirrored in the other.
/// </summary>
[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:15", "SignInOrSignUp #Body #BtnEmail ImageView")]
[CssBody("background-image: url(Images/Icons/white/mail.png);")]
class SignInOrSignUpBodyBtnEmailImageViewCssRule : CssRule
{
    /// <summary>
    /// Tests the selector right to left, and each search starts from the ancestor found by the
    /// previous one. So BtnEmail must sit inside Body, and Body inside a SignInOrSignUp page. The
    /// view's own ImageView type is not tested here.
    /// </summary>
    public override bool Matches(View view)
    {
        // A null at any step ends the match with false; for example, an image under BtnEmail on a
        // page with no Body ancestor fails at the next check.
        view = CssEngine.FindParentById(view, @"BtnEmail");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        // Searching from Body rather than from the original view ensures that any SignInOrSignUp
        // page found here encloses that Body.
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;

        return true;
    }
    /// <summary>
    /// Casts to ImageView, and the cast throws InvalidCastException for any other view type, so
    /// this must only receive views the selector's last part names.
    /// </summary>
    public override Task Apply(View untypedView)
    {
        {
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = @"Images/Icons/white/mail.png";
        }
        // All work is synchronous, so a completed task is returned and nothing is awaited.
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:15", "LoginOptions #Body #BtnEmail ImageView")]
[CssBody("background-image: url(Images/Icons/white/mail.png);")]
class LoginOptionsBodyBtnEmailImageViewCssRule : CssRule
{
    /// <summary>
    /// Same ancestor chain as the SignInOrSignUp email-icon rule, ending at a LoginOptions page
    /// instead. A view under BtnEmail on a LoginOptions page fails that rule's page check and
    /// passes this one.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnEmail");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        // The page search starts at the Body found above, so this LoginOptions page must enclose
        // that Body.
        view = CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            // Same cast precondition as the other ImageView rules: a non-image view throws here.
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = @"Images/Icons/white/mail.png";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:4", "SignInOrSignUp #Body #BtnApple")]
[CssBody("background-color: #121212;")]
class SignInOrSignUpBodyBtnAppleCssRule : CssRule
{
    /// <summary>
    /// Two steps only: an ancestor with id Body, then a SignInOrSignUp page above that Body.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;

        return true;
    }
    /// <summary>
    /// Takes the view untyped because the background colour is set on the base view's Css, so there
    /// is no cast and no type precondition here.
    /// </summary>
    public override Task Apply(View view)
    {
        // The dark variants of this selector set the same property to white on the same views.
        view.Css.BackgroundColor = @"#121212";
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:4", "LoginOptions #Body #BtnApple")]
[CssBody("background-color: #121212;")]
class LoginOptionsBodyBtnAppleCssRule : CssRule
{
    /// <summary>
    /// LoginOptions counterpart: Body first, then a LoginOptions page searched from that Body
    /// upward.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View view)
    {
        // Same value as the SignInOrSignUp rule, so both pages show the same button background in
        // the light theme.
        view.Css.BackgroundColor = @"#121212";
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:17", "SignInOrSignUp #Body #BtnApple ImageView")]
[CssBody("background-image: url(Images/Icons/white/apple.png);")]
class SignInOrSignUpBodyBtnAppleImageViewCssRule : CssRule
{
    /// <summary>
    /// Three nested steps: BtnApple, then Body above it, then a SignInOrSignUp page above Body; the
    /// first null returns false.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (ImageView)untypedView;
            // Light-theme icon path; the dark rules further down set the black icon path on the
            // same ImageView.
            view.Css.BackgroundImagePath = @"Images/Icons/white/apple.png";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:17", "LoginOptions #Body #BtnApple ImageView")]
[CssBody("background-image: url(Images/Icons/white/apple.png);")]
class LoginOptionsBodyBtnAppleImageViewCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // A BtnApple found outside any Body still fails at the Body search below, so the button
        // alone is not enough.
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        // Ends at LoginOptions, so this rule and the SignInOrSignUp one split the same button
        // markup by page type.
        view = CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = @"Images/Icons/white/apple.png";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:17", "SignInOrSignUp #Body #BtnApple TextView")]
[CssBody("color: white;")]
class SignInOrSignUpBodyBtnAppleTextViewCssRule : CssRule
{
    /// <summary>
    /// Same BtnApple, Body, page chain as the icon rule, so the icon and the caption of one button
    /// match under the same conditions.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            // Cast to TextView; any other view type makes the cast throw.
            var view = (TextView)untypedView;
            // The dark rules for this selector set the text colour to #121212 on the same TextView
            // instead.
            view.Css.TextColor = Colors.White;
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:17", "LoginOptions #Body #BtnApple TextView")]
[CssBody("color: white;")]
class LoginOptionsBodyBtnAppleTextViewCssRule : CssRule
{
    /// <summary>
    /// LoginOptions version of the caption rule, with the same three nested searches.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (TextView)untypedView;
            // Same colour as the SignInOrSignUp caption, so both pages render the button text
            // alike.
            view.Css.TextColor = Colors.White;
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:17", "SignInOrSignUp #Body TextView")]
[CssBody("text-align: center;")]
class SignInOrSignUpBodyTextViewCssRule : CssRule
{
    /// <summary>
    /// #Body TextView matches any TextView below a Body inside the page, including the caption
    /// inside BtnApple. That caption therefore gets centred alignment here plus a colour from the
    /// BtnApple rules.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (TextView)untypedView;
            // Only alignment is set here; colour and font are left to other rules or the view
            // itself.
            view.Css.TextAlignment = Zebble.Alignment.Center;
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:17", "LoginOptions #Body TextView")]
[CssBody("text-align: center;")]
class LoginOptionsBodyTextViewCssRule : CssRule
{
    /// <summary>
    /// The check is not tied to any button id, so every text under Body on a LoginOptions page
    /// qualifies.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (TextView)untypedView;
            view.Css.TextAlignment = Zebble.Alignment.Center;
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:17", "LoginWithEmail ImageView")]
[CssBody("width: 260px; height: 260px; background-size: cover; padding: 0; margin-bottom: 40px;")]
class LoginWithEmailImageViewCssRule : CssRule
{
    /// <summary>
    /// One check only: any LoginWithEmail ancestor. No id or class is required, so every ImageView
    /// passed in from inside that page gets this sizing.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.LoginWithEmail>(view);
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (ImageView)untypedView;
            // AspectFill scales the image to cover the whole box and crops any overflow, which
            // matches background-size: cover in the body attribute.
            view.Css.BackgroundImageStretch = Zebble.Stretch.AspectFill;
            view.Css.Height = 260;
            view.Css.Width = 260;
            // Zeroes all four sides so the image fills the full 260 by 260 box. With the 40 bottom
            // margin, the view takes 300 units of vertical space.
            view.Css.Padding(all: 0F);
            view.Css.Margin.Bottom = 40;
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:4", ".dark-mode LoginWithEmail Button")]
[CssBody("color: #121212;")]
class DarkModeLoginWithEmailButtonCssRule : CssRule
{
    /// <summary>
    /// Order matters: the LoginWithEmail ancestor is found first, and the dark-mode class is
    /// searched from there upward. A class set only on a container between the button and the page
    /// is never seen.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.LoginWithEmail>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, @"dark-mode");
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            // Cast to Button; TextColor is set on the button's own Css, so its label colour
            // follows this value.
            var view = (Button)untypedView;
            view.Css.TextColor = @"#121212";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:4", "Page:dark LoginWithEmail Button")]
[CssBody("color: #121212;")]
class PageDarkLoginWithEmailButtonCssRule : CssRule
{
    /// <summary>
    /// Pseudo-state form of the dark rule: instead of a CSS class, it climbs for a Page whose
    /// PseudoCssState holds dark.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentByType<global::UI.Pages.LoginWithEmail>(view);
        if (view == null) return false;
        // Starts from the parent of the LoginWithEmail ancestor, so that ancestor's own pseudo
        // state is never tested.
        view = view.parent;
        // Climbs one parent at a time; reaching the top of the tree (null) means no dark page was
        // found, so there is no match.
        while (true)
        {
            if (view == null) return false;
            // Both conditions must hold: a non-Page view with dark in its pseudo state is passed
            // over. ContainsWholeWord looks for dark as a separate word in the state string, so a
            // state of "dark" matches.
            if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
            view = view.parent;
        }
        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (Button)untypedView;
            view.Css.TextColor = @"#121212";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:18", ".dark-mode SignInOrSignUp #Body #BtnApple")]
[CssBody("background-color: white;")]
class DarkModeSignInOrSignUpBodyBtnAppleCssRule : CssRule
{
    /// <summary>
    /// Three steps: Body, then a SignInOrSignUp page above it, then a dark-mode class searched from
    /// that page upward.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, @"dark-mode");
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View view)
    {
        // Overrides the light-theme background on the same button, so the value left on the view
        // depends on the order the engine applies the two rules.
        view.Css.BackgroundColor = Colors.White;
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:18", ".dark-mode LoginOptions #Body #BtnApple")]
[CssBody("background-color: white;")]
class DarkModeLoginOptionsBodyBtnAppleCssRule : CssRule
{
    public override bool Matches(View view)
    {
        // LoginOptions version; a dark-mode class found below the LoginOptions page is not
        // reached, since that search starts at the page.
        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, @"dark-mode");
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View view)
    {
        // Same white background as the SignInOrSignUp dark rule, keeping both pages consistent in
        // dark mode.
        view.Css.BackgroundColor = Colors.White;
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:18", "Page:dark SignInOrSignUp #Body #BtnApple")]
[CssBody("background-color: white;")]
class PageDarkSignInOrSignUpBodyBtnAppleCssRule : CssRule
{
    /// <summary>
    /// Combines the Body and page checks with the Page pseudo-state climb instead of a CSS class
    /// lookup.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;
        // Begins above the SignInOrSignUp ancestor, so only Pages enclosing it can supply the dark
        // state.
        view = view.parent;
        while (true)
        {
            if (view == null) return false;
            // A Page without dark in its pseudo state is skipped and the climb continues to its
            // parent.
            if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
            view = view.parent;
        }
        return true;
    }
    public override Task Apply(View view)
    {
        view.Css.BackgroundColor = Colors.White;
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:18", "Page:dark LoginOptions #Body #BtnApple")]
[CssBody("background-color: white;")]
class PageDarkLoginOptionsBodyBtnAppleCssRule : CssRule
{
    /// <summary>
    /// LoginOptions counterpart of the Page:dark button rule, with the same climb ending in false
    /// at the root.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
        if (view == null) return false;
        // Moving to the parent first keeps the LoginOptions ancestor itself out of the
        // pseudo-state test.
        view = view.parent;
        while (true)
        {
            if (view == null) return false;
            if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
            view = view.parent;
        }
        return true;
    }
    public override Task Apply(View view)
    {
        view.Css.BackgroundColor = Colors.White;
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:4", ".dark-mode SignInOrSignUp #Body #BtnApple ImageView")]
[CssBody("background-image: url(Images/Icons/black/apple.png);")]
class DarkModeSignInOrSignUpBodyBtnAppleImageViewCssRule : CssRule
{
    /// <summary>
    /// Four chained searches: BtnApple, Body, SignInOrSignUp page, then a dark-mode class. Each one
    /// starts where the previous one stopped, so all four must nest in that order.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, @"dark-mode");
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (ImageView)untypedView;
            // Black icon path, set on the same ImageView whose white icon path the light rule
            // sets.
            view.Css.BackgroundImagePath = @"Images/Icons/black/apple.png";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:4", ".dark-mode LoginOptions #Body #BtnApple ImageView")]
[CssBody("background-image: url(Images/Icons/black/apple.png);")]
class DarkModeLoginOptionsBodyBtnAppleImageViewCssRule : CssRule
{
    /// <summary>
    /// LoginOptions version of the dark-mode icon rule, with the same four nested searches.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, @"dark-mode");
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (ImageView)untypedView;
            // Same black icon as the SignInOrSignUp dark rule.
            view.Css.BackgroundImagePath = @"Images/Icons/black/apple.png";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:4", "Page:dark SignInOrSignUp #Body #BtnApple ImageView")]
[CssBody("background-image: url(Images/Icons/black/apple.png);")]
class PageDarkSignInOrSignUpBodyBtnAppleImageViewCssRule : CssRule
{
    /// <summary>
    /// BtnApple, Body and page are found first; only then does the climb for a dark Page begin.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;
        // The climb starts just above the SignInOrSignUp ancestor; null at the top returns false.
        view = view.parent;
        while (true)
        {
            if (view == null) return false;
            if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
            view = view.parent;
        }
        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (ImageView)untypedView;
            // Pseudo-state counterpart of the dark-mode icon rule, setting the same black path.
            view.Css.BackgroundImagePath = @"Images/Icons/black/apple.png";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:4", "Page:dark LoginOptions #Body #BtnApple ImageView")]
[CssBody("background-image: url(Images/Icons/black/apple.png);")]
class PageDarkLoginOptionsBodyBtnAppleImageViewCssRule : CssRule
{
    /// <summary>
    /// LoginOptions version: the same three id and type searches followed by the Page:dark climb.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
        if (view == null) return false;
        view = view.parent;
        while (true)
        {
            if (view == null) return false;
            // The loop stops at the first Page whose pseudo state holds dark, which is enough for
            // a match.
            if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
            view = view.parent;
        }
        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (ImageView)untypedView;
            view.Css.BackgroundImagePath = @"Images/Icons/black/apple.png";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:19", ".dark-mode SignInOrSignUp #Body #BtnApple TextView")]
[CssBody("color: #121212;")]
class DarkModeSignInOrSignUpBodyBtnAppleTextViewCssRule : CssRule
{
    /// <summary>
    /// Caption colour for dark mode: BtnApple, Body, SignInOrSignUp page, then a dark-mode ancestor
    /// above the page.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, @"dark-mode");
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (TextView)untypedView;
            // Dark caption colour on the white dark-mode button background, replacing the white
            // text set by the light rule.
            view.Css.TextColor = @"#121212";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:19", ".dark-mode LoginOptions #Body #BtnApple TextView")]
[CssBody("color: #121212;")]
class DarkModeLoginOptionsBodyBtnAppleTextViewCssRule : CssRule
{
    /// <summary>
    /// LoginOptions version of the dark-mode caption rule; any null along the chain returns false.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
        if (view == null) return false;
        view = CssEngine.FindParentByCssClass(view, @"dark-mode");
        if (view == null) return false;

        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (TextView)untypedView;
            // Same caption colour as the SignInOrSignUp dark rule.
            view.Css.TextColor = @"#121212";
        }
        return Task.CompletedTask;
    }
}

[EscapeGCop("Auto-generated")]
[CssSelector("App.UI/Styles/Templates/Menu.scss:19", "Page:dark SignInOrSignUp #Body #BtnApple TextView")]
[CssBody("color: #121212;")]
class PageDarkSignInOrSignUpBodyBtnAppleTextViewCssRule : CssRule
{
    /// <summary>
    /// Pseudo-state form of the dark caption rule: the id and page checks come first, then the
    /// climb for a dark Page.
    /// </summary>
    public override bool Matches(View view)
    {
        view = CssEngine.FindParentById(view, @"BtnApple");
        if (view == null) return false;

        view = CssEngine.FindParentById(view, @"Body");
        if (view == null) return false;
        view = CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
        if (view == null) return false;
        // The climb starts at the page's parent, so the SignInOrSignUp ancestor's own pseudo state
        // is not consulted.
        view = view.parent;
        while (true)
        {
            if (view == null) return false;
            if (view is Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
            view = view.parent;
        }
        return true;
    }
    public override Task Apply(View untypedView)
    {
        {
            var view = (TextView)untypedView;
            // Same #121212 caption colour as the dark-mode class rule, so both dark forms produce
            // the same text colour.
            view.Css.TextColor = @"#121212";
        }
        return Task.CompletedTask;
    }
}
