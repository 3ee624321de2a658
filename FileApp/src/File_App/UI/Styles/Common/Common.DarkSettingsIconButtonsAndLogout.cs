/*
 * Dark-theme style rules for icon buttons, the logout link and the dark-theme icon inside the
 * Preferences and ChallengeTypeSettings views, each written as a CssRule subclass. Every class
 * pairs a Matches test, which walks up the view tree from the candidate view, with an Apply step
 * that writes fixed values onto view.Css and finishes synchronously. Two ancestor tests recur.
 * Selectors starting with .dark-mode look for that CSS class from the found container upward.
 * Selectors starting with Page:dark look for an enclosing Page whose pseudo state holds the word
 * dark. None of the classes has fields, so Matches and Apply depend only on the view passed in.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;
    using global::UI.Pages;

    /// <summary>
    /// Styles the selected right icon button under ChallengeTypeSettings when a dark-mode class
    /// sits above that container. The values in Apply repeat the CssBody attribute by hand, so the
    /// attribute and the method must be edited together.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:144", ".dark-mode ChallengeTypeSettings .IconButtonRightSelected")]
    [CssBody("background-color: #32BDD2; color: #333333;")]
    class DarkModeChallengeTypeSettingsIconButtonRightSelectedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matches checks only the two ancestor parts of the selector; the
            // IconButtonRightSelected class itself is not tested in this method. A null from the
            // type lookup skips the class lookup below, so a view outside any
            // ChallengeTypeSettings returns false.
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            // The class search starts from the found ChallengeTypeSettings rather than from the
            // button, which keeps the selector order: dark-mode is looked for from the container
            // upward.
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            // Both properties are assigned directly and nothing is awaited, so the CompletedTask
            // returned below means styling is already done when Apply returns.
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives the same selected-button colours as the rule above, but for the Preferences container.
    /// It is triggered by the dark pseudo state of an enclosing Page instead of by a dark-mode
    /// class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:144", "Page:dark Preferences .IconButtonLeftSelected")]
    [CssBody("background-color: #32BDD2; color: #333333;")]
    class PageDarkPreferencesIconButtonLeftSelectedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Finds the Preferences ancestor first; without one the rule cannot apply and returns
            // false at once.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is null) return false;
            // The Page search starts at the parent of Preferences, as the descendant combinator
            // requires: the dark Page must be strictly above Preferences, so Preferences itself is
            // never examined by the loop.
            view = view.parent;
            // Worked example: for Page(dark) > Stack > Preferences > Button, view becomes Stack,
            // which fails the test, then Page, whose PseudoCssState contains dark, so the loop
            // breaks with view on that Page.
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            // The loop ends either by break, leaving view on the dark Page, or by walking past the
            // root, leaving null. Null here means no enclosing Page was in the dark state, as in
            // the same tree with the Page state set to light.
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // These are the selected-button values also used by every other Selected rule in this
            // file.
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Middle button of the selected trio in Preferences. Its Matches body is identical to the left
    /// and right variants, so a change to how the dark Page is found must be repeated in each
    /// class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:144", "Page:dark Preferences .IconButtonMiddleSelected")]
    [CssBody("background-color: #32BDD2; color: #333333;")]
    class PageDarkPreferencesIconButtonMiddleSelectedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                // The test needs both conditions: the ancestor is a Page, and its pseudo state
                // contains dark. A non-Page view, or a Page without that state, is skipped and the
                // walk continues upward.
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Right-hand member of the trio; together with the left and middle rules it covers each
    /// selected position under a dark Page in Preferences.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:144", "Page:dark Preferences .IconButtonRightSelected")]
    [CssBody("background-color: #32BDD2; color: #333333;")]
    class PageDarkPreferencesIconButtonRightSelectedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Same pair of values as the other Selected rules from the same stylesheet rule, so
            // the selected look matches across both containers and both dark triggers.
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// ChallengeTypeSettings counterpart of the Preferences selected rules under a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:144", "Page:dark ChallengeTypeSettings .IconButtonLeftSelected")]
    [CssBody("background-color: #32BDD2; color: #333333;")]
    class PageDarkChallengeTypeSettingsIconButtonLeftSelectedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the container type differs from the Preferences variants; the upward Page walk
            // that follows is the same.
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Selected middle button under ChallengeTypeSettings inside a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:144", "Page:dark ChallengeTypeSettings .IconButtonMiddleSelected")]
    [CssBody("background-color: #32BDD2; color: #333333;")]
    class PageDarkChallengeTypeSettingsIconButtonMiddleSelectedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is null) return false;
            // Starting from the parent keeps ChallengeTypeSettings from counting as the dark Page
            // itself; the selector needs a Page above it.
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Selected right button under ChallengeTypeSettings inside a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:144", "Page:dark ChallengeTypeSettings .IconButtonRightSelected")]
    [CssBody("background-color: #32BDD2; color: #333333;")]
    class PageDarkChallengeTypeSettingsIconButtonRightSelectedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            // Reaching here with a non-null view proves a dark Page sits above
            // ChallengeTypeSettings; which Page was found is not used.
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = "#333333";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected counterpart of the Selected rules: under a dark-mode class above Preferences, the
    /// left icon button gets a darker fill and muted text.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode Preferences .IconButtonLeft")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class DarkModePreferencesIconButtonLeftCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Uses the same two-step lookup as the dark-mode ChallengeTypeSettings rules: find
            // Preferences, then search from it for the dark-mode class.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            // Any non-null result is enough; which ancestor carried the class is not used.
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            // This pair differs from the Selected pair. Which one a selected button ends up with
            // depends on which rules are applied and in what order, and this class does not decide
            // that.
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected middle button in Preferences under a dark-mode class.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode Preferences .IconButtonMiddle")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class DarkModePreferencesIconButtonMiddleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected right button in Preferences under a dark-mode class.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode Preferences .IconButtonRight")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class DarkModePreferencesIconButtonRightCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected left button in ChallengeTypeSettings under a dark-mode class.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode ChallengeTypeSettings .IconButtonLeft")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class DarkModeChallengeTypeSettingsIconButtonLeftCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            // If the type lookup returned null, this line is skipped and the null falls through to
            // return false.
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected middle button in ChallengeTypeSettings under a dark-mode class.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode ChallengeTypeSettings .IconButtonMiddle")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class DarkModeChallengeTypeSettingsIconButtonMiddleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected right button in ChallengeTypeSettings under a dark-mode class.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", ".dark-mode ChallengeTypeSettings .IconButtonRight")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class DarkModeChallengeTypeSettingsIconButtonRightCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected left button in Preferences under a dark Page; this is the pseudo-state twin of
    /// the dark-mode rule with the same body.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", "Page:dark Preferences .IconButtonLeft")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class PageDarkPreferencesIconButtonLeftCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is null) return false;
            // Moves off Preferences before the walk, so only strict ancestors are tested for the
            // dark state.
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected middle button in Preferences under a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", "Page:dark Preferences .IconButtonMiddle")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class PageDarkPreferencesIconButtonMiddleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected right button in Preferences under a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", "Page:dark Preferences .IconButtonRight")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class PageDarkPreferencesIconButtonRightCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected left button in ChallengeTypeSettings under a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", "Page:dark ChallengeTypeSettings .IconButtonLeft")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class PageDarkChallengeTypeSettingsIconButtonLeftCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected middle button in ChallengeTypeSettings under a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", "Page:dark ChallengeTypeSettings .IconButtonMiddle")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class PageDarkChallengeTypeSettingsIconButtonMiddleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unselected right button in ChallengeTypeSettings under a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:134", "Page:dark ChallengeTypeSettings .IconButtonRight")]
    [CssBody("background-color: #4E4F54; color: #737373;")]
    class PageDarkChallengeTypeSettingsIconButtonRightCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            // A root with no dark Page above the container leaves view null after the loop, which
            // gives false here.
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#4E4F54";
            view.Css.TextColor = "#737373";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Adds a top divider to LogoutLink inside a dark-mode Preferences. As with the other rules,
    /// the element id is not checked in Matches.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:145", ".dark-mode Preferences #LogoutLink")]
    [CssBody("border-top: 1px solid #595959;")]
    class DarkModePreferencesLogoutLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            // border-top: 1px solid becomes a new Border with only Top and Color set. Assigning it
            // replaces whatever Border object the view held, so settings from an earlier Border
            // are not carried onto this one.
            view.Css.Border = new Border { Top = 1, Color = "#595959" };


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Divider for LogoutLink when ChallengeTypeSettings sits under a dark-mode class.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:145", ".dark-mode ChallengeTypeSettings #LogoutLink")]
    [CssBody("border-top: 1px solid #595959;")]
    class DarkModeChallengeTypeSettingsLogoutLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            view.Css.Border = new Border { Top = 1, Color = "#595959" };


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Divider for LogoutLink in Preferences under a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:145", "Page:dark Preferences #LogoutLink")]
    [CssBody("border-top: 1px solid #595959;")]
    class PageDarkPreferencesLogoutLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Width 1 and the colour mirror the CssBody; the solid style in the attribute has no
            // matching property set here.
            view.Css.Border = new Border { Top = 1, Color = "#595959" };


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Divider for LogoutLink in ChallengeTypeSettings under a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:145", "Page:dark ChallengeTypeSettings #LogoutLink")]
    [CssBody("border-top: 1px solid #595959;")]
    class PageDarkChallengeTypeSettingsLogoutLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Border = new Border { Top = 1, Color = "#595959" };


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Switches the ThemeDark element's background image to the gray moon icon when Preferences
    /// sits under a dark-mode class.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:145", ".dark-mode Preferences #ThemeDark")]
    [CssBody("background-image: url(\"Images/Icons/gray/moon.png\");")]
    class DarkModePreferencesThemeDarkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            // The url() wrapper and quotes from the CssBody are dropped; BackgroundImagePath takes
            // the bare relative path.
            view.Css.BackgroundImagePath = "Images/Icons/gray/moon.png";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gray moon icon for ThemeDark when ChallengeTypeSettings sits under a dark-mode class.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:145", ".dark-mode ChallengeTypeSettings #ThemeDark")]
    [CssBody("background-image: url(\"Images/Icons/gray/moon.png\");")]
    class DarkModeChallengeTypeSettingsThemeDarkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view is not null) view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is not null) return true;

            return false;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/gray/moon.png";


            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gray moon icon for ThemeDark in Preferences under a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:145", "Page:dark Preferences #ThemeDark")]
    [CssBody("background-image: url(\"Images/Icons/gray/moon.png\");")]
    class PageDarkPreferencesThemeDarkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view is null) return false;
            view = view.parent;
            while (view is not null)
            {
                if (view is Page page && page.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }
            if (view is null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Uses the same relative image path as the two dark-mode ThemeDark rules, so renaming
            // the asset means updating all three classes.
            view.Css.BackgroundImagePath = "Images/Icons/gray/moon.png";


            return Task.CompletedTask;
        }
    }
}
