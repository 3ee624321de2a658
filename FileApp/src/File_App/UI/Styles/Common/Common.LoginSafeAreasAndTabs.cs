/*
 * Style rules turned from SCSS into code, one class per selector, that a Zebble CSS engine can
 * test against a view and then apply. Each rule's Matches decides whether a view fits its
 * selector: it checks the view's own type, class or id where the code tests them, then walks up
 * the parent chain once for each ancestor in the selector, innermost first. Apply then casts the
 * view and writes the declared values onto its Css object, with no asynchronous work. The rules
 * cover a speaker icon and its image inside a navigation bar, the bottom border of a NavigationBar
 * inside SafeArea on six page types (plain, under a dark-mode class and under a dark Page state),
 * and the Tabs control with its tabs, icons and labels. The rules share no state and each call
 * works only on the view passed in.
 */
namespace File_App.UI.Styles.Common
{
#pragma warning disable // Auto generated code
    using global::Zebble;
    using global::Zebble.Services;
    using O = global::Olive;
    using System;

    /// <summary>
    /// Rule for a SpeakerIcon with class nav inside a NavigationBar that is itself inside a
    /// NavBarPage; CssSelector records the source selector and CssBody the declarations that Apply
    /// writes out as code.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:89", @"NavBarPage NavigationBar SpeakerIcon.nav")]
    [CssBody(@"margin-top: 3px; padding: 4px; padding-left: 12px;")]
    class NavBarPageNavigationBarSpeakerIconNavCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view's own type and class are checked first, before any walk up the tree, so a
            // view that fails them is rejected without touching its ancestors.
            if (!(view is global::SpeakerIcon)) return false;
            if (!HasClass(view, "nav")) return false;

            // Each lookup starts from the view found by the step before, so the ancestors must
            // nest in selector order: NavBarPage above NavigationBar above the icon. A
            // NavigationBar with no NavBarPage above it gives null, and the rule does not match.
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.NavigationBar>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.NavBarPage>(view);
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // Matches has already required a SpeakerIcon, so this cast holds for any view that
            // passed it.
            var view = (global::SpeakerIcon)untypedView;

            // The first argument to Padding carries the all-sides value from padding: 4px, and the
            // other arguments stay null. The next line then sets the left side alone, in the same
            // order as the CSS, where padding-left follows padding. The result is 4 on the top,
            // right and bottom and 12 on the left.
            view.Css.Padding(new System.Nullable<float>((float)4), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>));
            view.Css.Padding.Left = (global::Zebble.Length.LengthRequest)12;
            view.Css.Margin.Top = (global::Zebble.Length.LengthRequest)3;

            // No asynchronous work is done, so an already finished task is returned.
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Rule for an ImageView anywhere inside a nav-classed SpeakerIcon, under the same
    /// NavigationBar and NavBarPage chain as the rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:90", @"NavBarPage NavigationBar SpeakerIcon.nav ImageView")]
    [CssBody(@"padding: 0; margin: 0; padding: 3px; width: 100%; height: 100%;")]
    class NavBarPageNavigationBarSpeakerIconNavImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {

            // The walk starts at the parent, so the view itself is never taken as the SpeakerIcon.
            // A hand-written loop is used here because the ancestor must match both a type and the
            // nav class, and a type-only lookup cannot test the class.
            view = view.parent;
            while (view != null)
            {
                if (view is global::SpeakerIcon && HasClass(view, "nav")) break;
                view = view.parent;
            }
            // Reaching the root without meeting a nav SpeakerIcon ends the match.
            if (view == null) return false;

            // The next two lookups start from the SpeakerIcon that was found, not from the image,
            // so they need the same nesting as the rule above.
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.NavigationBar>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.NavBarPage>(view);
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // Matches tested only ancestors and never the view's own type, so this cast assumes
            // the view is an ImageView.
            var view = (global::Zebble.ImageView)untypedView;

            view.Css.Height = (global::Zebble.Length.LengthRequest)100.Percent();
            view.Css.Width = (global::Zebble.Length.LengthRequest)100.Percent();
            // Padding is written twice, following the CSS order padding: 0 then padding: 3px. The
            // later call sets 3 on all sides, so the net padding is 3 and margin is zero on all
            // sides.
            view.Css.Padding(new System.Nullable<float>(0f), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>));
            view.Css.Padding(new System.Nullable<float>((float)3), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>));
            view.Css.Margin(new System.Nullable<float>(0f), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>), default(System.Nullable<float>));

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// First of six rules with the same body, one for each page type, that clear the bottom border
    /// of a NavigationBar inside a SafeArea on that page. Apart from the name, each class differs
    /// only in the page type it searches for.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:91", @"PreferedAccent SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class PreferedAccentSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only ancestors are tested, and the view's own type is not checked, so any view with
            // a SafeArea above it and this page type above that will match. SafeArea is searched
            // first and the page is searched from there, so the page must enclose the SafeArea.
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.PreferedAccent>(view);
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // This cast assumes the view is a NavigationBar, which Matches does not check.
            var view = (global::Zebble.NavigationBar)untypedView;

            // A new Border object replaces the view's whole border instead of changing only the
            // bottom side. Only Color is set in the initializer, so every other Border property
            // keeps whatever the constructor gives it.
            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Same checks and body as the PreferedAccent rule, with RegistrationForm as the page searched
    /// for.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:91", @"RegistrationForm SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class RegistrationFormSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.RegistrationForm>(view);
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Same checks and body as the PreferedAccent rule, with SignInOrSignUp as the page.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:91", @"SignInOrSignUp SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class SignInOrSignUpSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Same checks and body as the PreferedAccent rule, with LoginOptions as the page.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:91", @"LoginOptions SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class LoginOptionsSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Same checks and body as the PreferedAccent rule, with Login as the page.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:91", @"Login SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class LoginSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Login>(view);
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Same checks and body as the PreferedAccent rule, with LoginWithEmail as the page.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:91", @"LoginWithEmail SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class LoginWithEmailSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.LoginWithEmail>(view);
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// First of six dark-mode variants, one for each page type. Each repeats the plain rule's two
    /// checks and then needs a dark-mode class. Their CssSelector has an empty source location.
    /// Their body is the same border-bottom: 0px, and their Matches is the plain Matches plus one
    /// more test, so wherever a variant matches, the plain rule for that page matches too and
    /// writes the same border.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @".dark-mode PreferedAccent SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class DarkModePreferedAccentSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.PreferedAccent>(view);
            if (view == null) return false;

            // The class search starts at the page found above, not at the NavigationBar. A
            // dark-mode class on the SafeArea, or on anything between the SafeArea and the page,
            // is therefore not what this search reaches.
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @".dark-mode RegistrationForm SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class DarkModeRegistrationFormSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same three-step chain as the PreferedAccent dark-mode rule, with RegistrationForm as
            // the page; the same holds for the four rules after it, each with its own page type.
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.RegistrationForm>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @".dark-mode SignInOrSignUp SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class DarkModeSignInOrSignUpSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @".dark-mode LoginOptions SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class DarkModeLoginOptionsSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @".dark-mode Login SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class DarkModeLoginSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Login>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @".dark-mode LoginWithEmail SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class DarkModeLoginWithEmailSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.LoginWithEmail>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// First of six variants for a Page in a dark pseudo state, one for each page type. Each
    /// repeats the plain rule's checks and then looks for a dark Page above the page it matched.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page:dark PreferedAccent SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class PageDarkPreferedAccentSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.PreferedAccent>(view);
            if (view == null) return false;

            {
                // The loop starts at the parent of the matched page, so that page's own pseudo
                // state is never examined, even if it is itself a Page. Only views above it count.
                view = view.parent;
                while (view != null)
                {
                    // The check needs both the Page type and the word dark. ContainsWholeWord with
                    // ignoreCase lets a state such as "Dark hover" match, while "darker" fails
                    // because the word must stand alone.
                    if (view is global::Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true)) break;
                    view = view.parent;
                }
                // Reaching the root with no dark Page means no match.
                if (view == null) return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page:dark RegistrationForm SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class PageDarkRegistrationFormSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same chain and loop as the PreferedAccent rule above, with RegistrationForm as the
            // page; the four rules after it differ only in their page type.
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.RegistrationForm>(view);
            if (view == null) return false;

            {
                view = view.parent;
                while (view != null)
                {
                    if (view is global::Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true)) break;
                    view = view.parent;
                }
                if (view == null) return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page:dark SignInOrSignUp SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class PageDarkSignInOrSignUpSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.SignInOrSignUp>(view);
            if (view == null) return false;

            {
                view = view.parent;
                while (view != null)
                {
                    if (view is global::Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true)) break;
                    view = view.parent;
                }
                if (view == null) return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page:dark LoginOptions SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class PageDarkLoginOptionsSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.LoginOptions>(view);
            if (view == null) return false;

            {
                view = view.parent;
                while (view != null)
                {
                    if (view is global::Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true)) break;
                    view = view.parent;
                }
                if (view == null) return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page:dark Login SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class PageDarkLoginSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Login>(view);
            if (view == null) return false;

            {
                view = view.parent;
                while (view != null)
                {
                    if (view is global::Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true)) break;
                    view = view.parent;
                }
                if (view == null) return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page:dark LoginWithEmail SafeArea NavigationBar")]
    [CssBody(@"border-bottom: 0px;")]
    class PageDarkLoginWithEmailSafeAreaNavigationBarCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.SafeArea>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.LoginWithEmail>(view);
            if (view == null) return false;

            {
                view = view.parent;
                while (view != null)
                {
                    if (view is global::Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", ignoreCase: true)) break;
                    view = view.parent;
                }
                if (view == null) return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.NavigationBar)untypedView;

            view.Css.Border = new Zebble.Border { Color = "0" };

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Rule for the Tabs control: height that follows content, a top border with a width of 1,
    /// stacking order 2 and a white background.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:95", @"Tabs")]
    [CssBody(@"height: calc(""Content""); border-top: 1px solid #dde0e0; z-index: 2; background-color: #fff;")]
    class TabsCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matches accepts every view without testing its type, so the cast in Apply assumes
            // the view is a Tabs.
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.Tabs)untypedView;

            // The CSS calc("Content") becomes the Content auto strategy, so the height follows the
            // content rather than a fixed number.
            view.Css.Height = (global::Zebble.Length.LengthRequest)Zebble.Length.AutoStrategy.Content;
            // Top is the only side given a width, so this border is drawn along the top edge, as
            // the CSS border-top asks.
            view.Css.Border = new Zebble.Border { Top = 1f, Color = "#dde0e0" };
            // A z-index of 2 puts the bar above sibling views with a lower index.
            view.Css.ZIndex = new System.Nullable<int>(2);
            view.Css.BackgroundColor = "#fff";

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Rule for a Tabs.Tab inside a Tabs: a fixed height of 65 and a transparent background.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:95", @"Tabs Tabs-Tab")]
    [CssBody(@"height: 65px; background-color: transparent;")]
    class TabsTabsTab_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the Tabs ancestor is tested, so the cast in Apply assumes the view is a
            // Tabs.Tab.
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.Tabs>(view);
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.Tabs.Tab)untypedView;

            view.Css.Height = (global::Zebble.Length.LengthRequest)65;
            view.Css.BackgroundColor = global::Zebble.Colors.Transparent;

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Rule for the ImageView with id Icon inside a Tab inside a Tabs: full width, 24 high, with a
    /// margin of 5 above and below.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:95", @"Tabs Tabs-Tab ImageView#Icon")]
    [CssBody(@"width: 100%; height: 24px; margin-bottom: 5px; margin-top: 5px;")]
    class TabsTabsTabImageViewIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Type and Id are compared before any walk up the tree. The C# string comparison is
            // exact and case-sensitive, so an id of "icon" does not match.
            if (!(view is global::Zebble.ImageView)) return false;
            if (view.Id != "Icon") return false;

            // Tab is searched first and Tabs from there, so the Tabs must enclose the Tab that
            // encloses the icon.
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.Tabs.Tab>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.Tabs>(view);
            if (view == null) return false;

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            var view = (global::Zebble.ImageView)untypedView;

            // With the margins below, the icon takes 5 + 24 + 5 = 34 of height, from the 65 that
            // the Tab rule sets for the tab.
            view.Css.Height = (global::Zebble.Length.LengthRequest)24;
            view.Css.Width = (global::Zebble.Length.LengthRequest)100.Percent();
            view.Css.Margin.Bottom = (global::Zebble.Length.LengthRequest)5;
            view.Css.Margin.Top = (global::Zebble.Length.LengthRequest)5;

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Rule for a view inside a Tab inside a Tabs: font size 10 and a top margin of 2.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/_Core.scss:95", @"Tabs Tabs-Tab #Label")]
    [CssBody(@"font-size: 10px; margin-top: 2px;")]
    class TabsTabsTabLabel_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matches checks only the Tab and Tabs ancestors, never the view's own type or id.
            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.Tabs.Tab>(view);
            if (view == null) return false;

            view = Zebble.Services.CssEngine.FindParentByType<global::Zebble.Tabs>(view);
            if (view == null) return false;

            return true;
        }

        /// <summary>
        /// The parameter stays a plain View because only base Css properties are set, so there is
        /// no cast and any view type is accepted here.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Font.Size = 10f;
            view.Css.Margin.Top = (global::Zebble.Length.LengthRequest)2;

            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
