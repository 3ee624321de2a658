/*
 * Styles the UploadScreenshot page's body, its content container (placeholder and preview boxes)
 * and its actions area (submit and reset) through a set of CssRule classes. Each class carries its
 * selector and CSS body in attributes. Matches walks up from the candidate view through the
 * ancestors named in the selector, right to left. Each lookup starts from the ancestor the
 * previous one returned, and Matches returns false as soon as one is missing. Apply writes the
 * declarations straight into view.Css and returns an already completed task. Two pairs of dark
 * variants give the placeholder and preview borders another color, one keyed on a dark-mode class
 * and the other on a Page in the dark pseudo state.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble.Services;
    using Zebble;

    /// <summary>
    /// Sets the body's height strategy and padding when the body sits inside an UploadScreenshot.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "UploadScreenshot Body")]
    [CssBody("""
height: calc("Container"); padding: 20px 50px 10px 50px;
""")]
    class UploadScreenshotBodyCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Only the UploadScreenshot ancestor is looked up here; the view's own type is not tested,
        /// which matters for the cast in Apply.
        /// </summary>
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The direct cast throws InvalidCastException for any view that is not a Body, so this
            // rule expects to be applied only to Body views.
            var view = (Body)untypedView;
                view.Css.Height = Length.AutoStrategy.Container;
                // The four trailing numbers follow the CSS shorthand order top, right, bottom,
                // left: 20 top, 50 right, 10 bottom, 50 left; the three leading arguments are
                // passed as null.
                StylesheetPropertyExtensions.Padding(view.Css, null, null, null, 20, 50, 10, 50);
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Adds a 20px top margin to the body's content container; Matches checks for a Body and then
    /// an UploadScreenshot above it.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:2", "UploadScreenshot Body #ContentContainer")]
    [CssBody("margin-top: 20px;")]
    class UploadScreenshotBodyContentContainerCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // The second lookup starts from the Body found here, so the UploadScreenshot must sit
            // above that Body, not merely above the view.
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 20f;
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Border for the placeholder box in the light case; its Matches and Apply are the same as in
    /// the preview rule below, so both boxes get the same border.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:13", "UploadScreenshot Body #ContentContainer #Placeholder")]
    [CssBody("border: 2px #755985;")]
    class UploadScreenshotBodyContentContainerPlaceholderCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Walk order is ContentContainer, then Body, then UploadScreenshot; a missing link at
            // any step returns false.
            view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Width and color are passed together, as in the CSS border shorthand.
            view.Css.Border = new Border(2f, "#755985");
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same border as the placeholder rule, applied to the preview box that shares the content
    /// container.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:13", "UploadScreenshot Body #ContentContainer #Preview")]
    [CssBody("border: 2px #755985;")]
    class UploadScreenshotBodyContentContainerPreviewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Border = new Border(2f, "#755985");
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Fixed 50 by 50 upload icon inside the placeholder, centered horizontally through a bound
    /// left margin.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:13", "UploadScreenshot Body #ContentContainer #Placeholder #Icon")]
    [CssBody("""
width: 50px; height: 50px; background-image: url("Images/Icons/white/upload-placeholder.png"); margin-bottom: 15px; margin-left: calc("view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2");
""")]
    class UploadScreenshotBodyContentContainerPlaceholderIconCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Four ancestor steps, innermost first: Placeholder, ContentContainer, Body,
            // UploadScreenshot.
            view = Zebble.Services.CssEngine.FindParentById(view, "Placeholder");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 50f;
            view.Css.Width = 50f;
            view.Css.Margin.Bottom = 15f;
            // The margin is bound to the parent's width and this view's width and equals half the
            // gap between them; a 200px parent gives (200 - 50) / 2 = 75. A parent narrower than
            // 50 gives a negative margin.
            view.Css.Margin.Left = new global::Zebble.Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2);
            view.Css.BackgroundImagePath = "Images/Icons/white/upload-placeholder.png";
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Text style for the Choose label in the placeholder: light Poppins at 13, centered.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:13", "UploadScreenshot Body #ContentContainer #Placeholder #Choose")]
    [CssBody("""
color: #755985; text-align: center; font-size: 13px; font-family: "Poppins-Light.otf#Poppins";
""")]
    class UploadScreenshotBodyContentContainerPlaceholderChooseCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "Placeholder");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 13f;
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.TextColor = "#755985";
            // CSS text-align: center is expressed as Alignment.Middle.
            view.Css.TextAlignment = Alignment.Middle;
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Adds 50px of top padding to the actions area; Matches needs only Body and UploadScreenshot
    /// ancestors.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:13", "UploadScreenshot Body #Actions")]
    [CssBody("padding-top: 50px;")]
    class UploadScreenshotBodyActionsCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Padding.Top = 50f;
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Makes Submit span the parent's width minus its own side margins.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:13", "UploadScreenshot Body #Actions #Submit")]
    [CssBody("""
width: calc("view.Parent.Width, view.Margin.Left, view.Margin.Right, (pw, ml, mr) => pw - ml - mr"); margin-left: 20px; margin-right: 20px;
""")]
    class UploadScreenshotBodyActionsSubmitCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "Actions");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Width is bound to the parent width and both margins and computes pw - ml - mr; with
            // a 300px parent and the 20px margins set below, that gives 300 - 20 - 20 = 260.
            view.Css.Width = new global::Zebble.Length.BindingLengthRequest(view.Parent.Width, view.Margin.Left, view.Margin.Right, (pw, ml, mr) => pw - ml - mr);
            view.Css.Margin.Left = 20f;
            view.Css.Margin.Right = 20f;
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Grey background and text for Submit while it is disabled, with opacity held at full.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "UploadScreenshot Body #Actions #Submit:disabled")]
    [CssBody("background-color: #CCCFDE; color: #909090; opacity: 1.0;")]
    class UploadScreenshotBodyActionsSubmitDisabledCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Unlike the other rules here, Matches first checks the view itself: its id must be
            // Submit and its pseudo state must contain disabled as a whole word, so an enabled
            // Submit fails before any ancestor walk.
            if (view.Id != "Submit" || !view.PseudoCssState.ContainsWholeWord("disabled")) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, "Actions");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#CCCFDE";
            view.Css.TextColor = "#909090";
            // Matches the opacity: 1.0 in the CSS body, so only the grey colors mark the disabled
            // state.
            view.Css.Opacity = 1f;
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Reset link as small light text with a 1px bottom border, sized to its content and centered.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:2", "UploadScreenshot Body #Actions #Reset")]
    [CssBody("""
font-family: "Poppins-Light.otf#Poppins"; font-size: 12px; width: calc("Content"); color: #555C7A; border-bottom: 1px #555C7A; margin-top: 15px; margin-left: calc("view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2");
""")]
    class UploadScreenshotBodyActionsResetCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "Actions");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Width follows the content, so the centering binding below works from the text's own
            // width.
            view.Css.Width = Length.AutoStrategy.Content;
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Font.Size = 12f;
            view.Css.Margin.Top = 15f;
            // Same centering as the icon: a 300px parent and 80px-wide text give (300 - 80) / 2 =
            // 110.
            view.Css.Margin.Left = new global::Zebble.Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2);
            view.Css.TextColor = "#555C7A";
            // The object initializer sets only Bottom and Color, unlike the two-argument
            // constructor used by the other rules.
            view.Css.Border = new Border { Bottom = 1f, Color = "#555C7A" };
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Dark variant of the placeholder border, keyed on a dark-mode CSS class above the content
    /// chain.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", ".dark-mode UploadScreenshot Body #ContentContainer #Placeholder")]
    [CssBody("border: 2px #555C7A;")]
    class DarkModeUploadScreenshotBodyContentContainerPlaceholderCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            // The class lookup starts from the UploadScreenshot found above, so dark-mode is
            // searched for from there upward.
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Border = new Border(2f, "#555C7A");
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Dark-mode counterpart of the preview border, with the same chain and color as the
    /// placeholder variant above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", ".dark-mode UploadScreenshot Body #ContentContainer #Preview")]
    [CssBody("border: 2px #555C7A;")]
    class DarkModeUploadScreenshotBodyContentContainerPreviewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Border = new Border(2f, "#555C7A");
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Second dark variant for the placeholder, keyed on a Page ancestor in the dark pseudo state
    /// rather than on a class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", "Page:dark UploadScreenshot Body #ContentContainer #Placeholder")]
    [CssBody("border: 2px #555C7A;")]
    class PageDarkUploadScreenshotBodyContentContainerPlaceholderCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            // The search starts at the UploadScreenshot's parent and climbs the parent chain. It
            // stops at the first Page in the dark state and returns false if it reaches the top
            // without finding one.
            var ancestors = view.parent;
            while (ancestors != null)
            {
                // Both conditions must hold on the same ancestor; a dark pseudo state on a view
                // that is not a Page does not count.
                if (ancestors is global::Zebble.Page && ancestors.PseudoCssState.ContainsWholeWord("dark")) break;
                ancestors = ancestors.parent;
            } if (ancestors is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Border = new Border(2f, "#555C7A");
            
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Preview counterpart of the Page:dark rule, with the same ancestor loop.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/ShareWordSlide.scss:17", "Page:dark UploadScreenshot Body #ContentContainer #Preview")]
    [CssBody("border: 2px #555C7A;")]
    class PageDarkUploadScreenshotBodyContentContainerPreviewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, "ContentContainer");
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Body>(view);
            if (view is null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view is null) return false;
            var ancestors = view.parent;
            while (ancestors != null)
            {
                if (ancestors is global::Zebble.Page && ancestors.PseudoCssState.ContainsWholeWord("dark")) break;
                ancestors = ancestors.parent;
            } if (ancestors is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Border = new Border(2f, "#555C7A");
            
            return Task.CompletedTask;
        }
    }
}
