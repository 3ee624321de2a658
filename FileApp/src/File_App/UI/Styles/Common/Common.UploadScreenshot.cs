/*
 * Defines dark-theme style rules for the UploadScreenshot page. The rules cover the placeholder
 * icon and "Choose" text inside ContentContainer, and the disabled Submit and the Reset views
 * inside Actions. Each Matches walks up the view tree and returns false as soon as a required
 * ancestor is missing; only a full match lets Apply run. Every declaration comes twice with the
 * same body: one variant needs a "dark-mode" CSS class on an ancestor, the other needs an
 * enclosing Page whose pseudo state contains "dark". Either way of turning on dark mode gives the
 * same look.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;

#pragma warning disable

namespace File_App.UI.Styles.Common
{
    // .dark-mode UploadScreenshot Body #ContentContainer #Placeholder #Icon
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", ".dark-mode UploadScreenshot Body #ContentContainer #Placeholder #Icon")]
    [CssBody(@"background-image: url(""Images/Icons/black/upload-placeholder.png"");")]
    class DarkModeUploadScreenshotBodyContentContainerPlaceholderIconCssRule : CssRule
    {
        /// <summary>
        /// Each lookup starts from the ancestor found by the one before it, so the ancestors must
        /// nest in this order: Placeholder, then ContentContainer, then Body, then the
        /// UploadScreenshot view, then the dark-mode holder.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Placeholder");
            // A null result means no such ancestor exists, so the rule does not apply and the
            // later lookups are skipped.
            if (view is null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            // The page is matched by its type rather than by an id or class, which is what the
            // UploadScreenshot part of the selector requires.
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            // The class may sit on any ancestor above the page, for example a root wrapper that
            // toggles the theme for the whole app.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// The style change is synchronous, so a completed task is returned at once.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = @"Images/Icons/black/upload-placeholder.png";
            return Task.CompletedTask;
        }
    }

    // Page:dark UploadScreenshot Body #ContentContainer #Placeholder #Icon
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", "Page:dark UploadScreenshot Body #ContentContainer #Placeholder #Icon")]
    [CssBody(@"background-image: url(""Images/Icons/black/upload-placeholder.png"");")]
    class PageDarkUploadScreenshotBodyContentContainerPlaceholderIconCssRule : CssRule
    {
        /// <summary>
        /// The ancestor steps are the same as in the dark-mode class variant; only the final step
        /// that finds the dark condition differs.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Placeholder");
            if (view is null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            // The climb starts at the page's parent, so the UploadScreenshot view itself is never
            // tested for the dark state.
            view = view.parent;
            // The loop climbs one parent at a time until it reaches a Page marked dark, or returns
            // false once it passes the root.
            while (true)
            {
                if (view is null) return false;
                // The state is matched as a whole word, so a Page whose pseudo state lists several
                // words alongside "dark" still qualifies.
                if (view is Page and { PseudoCssState: var __targetPseudoCssState } && __targetPseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            // The path is resolved against the app's image resources, as in the class-based
            // variant.
            view.Css.BackgroundImagePath = @"Images/Icons/black/upload-placeholder.png";
            return Task.CompletedTask;
        }
    }

    // .dark-mode UploadScreenshot Body #ContentContainer #Placeholder #Choose
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", ".dark-mode UploadScreenshot Body #ContentContainer #Placeholder #Choose")]
    [CssBody(@"color: #fff;")]
    class DarkModeUploadScreenshotBodyContentContainerPlaceholderChooseCssRule : CssRule
    {
        /// <summary>
        /// The ancestor chain is the same as for the icon rule; only Apply differs, setting the
        /// text colour instead of an image.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Placeholder");
            if (view is null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            // As in the icon rule, failing this last step means the view is not under a dark-mode
            // ancestor and keeps its normal style.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // This is the same white as the Reset rule below, so the placeholder text matches the
            // Reset link in dark mode.
            view.Css.TextColor = "#fff";
            return Task.CompletedTask;
        }
    }

    // Page:dark UploadScreenshot Body #ContentContainer #Placeholder #Choose
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", "Page:dark UploadScreenshot Body #ContentContainer #Placeholder #Choose")]
    [CssBody(@"color: #fff;")]
    class PageDarkUploadScreenshotBodyContentContainerPlaceholderChooseCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Placeholder");
            if (view is null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            // Climbing from the parent means the UploadScreenshot view itself is skipped, just as
            // in the icon rule.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                // The first Page found that is marked dark ends the climb; a Page that is not
                // marked dark is passed over and the search goes on upward.
                if (view is Page and { PseudoCssState: var __targetPseudoCssState } && __targetPseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#fff";
            return Task.CompletedTask;
        }
    }

    // .dark-mode UploadScreenshot Body #Actions #Submit:disabled
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", ".dark-mode UploadScreenshot Body #Actions #Submit:disabled")]
    [CssBody(@"background-color: #555C7A; color: #29304F;")]
    class DarkModeUploadScreenshotBodyActionsSubmitDisabledCssRule : CssRule
    {
        /// <summary>
        /// Unlike the placeholder rules, this one checks the view's own Id and state before walking
        /// the tree, so most views are rejected without any ancestor search.
        /// </summary>
        public override bool Matches(View view)
        {
            if (view.Id != "Submit") return false;
            // The :disabled part of the selector is read from the pseudo state string, so the rule
            // stops matching as soon as "disabled" is removed from that state.
            if (!view.PseudoCssState.ContainsWholeWord("disabled")) return false;
            view = CssEngine.FindParentById(view, "Actions");
            if (view is null) return false;
            view = CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            // The matched Submit must sit inside Actions, Body, the UploadScreenshot page and a
            // dark-mode ancestor, in that order going up.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Both colours are set together, so a disabled Submit gets a muted background and darker
        /// text as one change.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#555C7A";
            view.Css.TextColor = "#29304F";
            return Task.CompletedTask;
        }
    }

    // Page:dark UploadScreenshot Body #Actions #Submit:disabled
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", "Page:dark UploadScreenshot Body #Actions #Submit:disabled")]
    [CssBody(@"background-color: #555C7A; color: #29304F;")]
    class PageDarkUploadScreenshotBodyActionsSubmitDisabledCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (view.Id != "Submit") return false;
            // The disabled check happens before the ancestor walk, matching the order in the
            // class-based variant.
            if (!view.PseudoCssState.ContainsWholeWord("disabled")) return false;
            view = CssEngine.FindParentById(view, "Actions");
            if (view is null) return false;
            view = CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            // From here the search for the dark Page runs the same way as in the placeholder
            // rules.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Page and { PseudoCssState: var __targetPseudoCssState } && __targetPseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            // The values are the same as in the class-based disabled rule, so both dark-mode
            // mechanisms style the button alike.
            view.Css.BackgroundColor = "#555C7A";
            view.Css.TextColor = "#29304F";
            return Task.CompletedTask;
        }
    }

    // .dark-mode UploadScreenshot Body #Actions #Reset
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", ".dark-mode UploadScreenshot Body #Actions #Reset")]
    [CssBody(@"color: #fff; border-bottom: 1px #fff;")]
    class DarkModeUploadScreenshotBodyActionsResetCssRule : CssRule
    {
        /// <summary>
        /// Only the Actions ancestor is required below Body; there is no Placeholder or
        /// ContentContainer step here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Actions");
            if (view is null) return false;
            view = CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            // When no dark-mode ancestor exists, the Reset view keeps whatever colour and border
            // other rules gave it.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#fff";
            // A new border object is assigned that carries only a bottom width of 1 and a white
            // colour, drawing a white underline.
            view.Css.Border = new() { Bottom = 1, Color = "#fff" };
            return Task.CompletedTask;
        }
    }

    // Page:dark UploadScreenshot Body #Actions #Reset
    [Olive.EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", "Page:dark UploadScreenshot Body #Actions #Reset")]
    [CssBody(@"color: #fff; border-bottom: 1px #fff;")]
    class PageDarkUploadScreenshotBodyActionsResetCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Actions");
            if (view is null) return false;
            view = CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            // The ancestor walk for the Reset view matches the one used for the disabled Submit,
            // minus the Id and state checks.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                // The walk ends at the first Page marked dark; if there is none, the root is
                // reached and the null check returns false.
                if (view is Page and { PseudoCssState: var __targetPseudoCssState } && __targetPseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#fff";
            // The underline is the same white as the text, so the Reset link reads as underlined
            // text on a dark background.
            view.Css.Border = new() { Bottom = 1, Color = "#fff" };
            return Task.CompletedTask;
        }
    }
}
