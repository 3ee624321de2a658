/*
 * Styles the photo ad screen and the dark navigation bar as a set of CSS rules. Each class pairs a
 * selector and body in its attributes with code that does the same work. For every rule, Matches
 * walks up from a view through its ancestors, nearest part of the selector first, and returns
 * false as soon as one ancestor is missing. Apply then writes the body's declarations onto the
 * view's Css object and returns an already completed task. The dark rules come in pairs, one keyed
 * on an ancestor with the dark-mode class and one on a Page in the dark pseudo-state, with
 * identical Apply bodies, so a change to one half of a pair needs the same change in the other.
 */
using SkiaSharp;
using Zebble;
using Zebble.Services;
using Olive;
using UI.Pages;
namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Sets the subtitle in the photo ad host's middle container to a 14 font size and a fixed text
    /// colour.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "PhotoAdHost SafeArea #MiddleContainer #Subtitle")]
    [CssBody("font-size: 14px; color: #121212;")]
    class PhotoAdHostSafeAreaMiddleContainerSubtitleCssRule : CssRule
    {
        /// <summary>
        /// Each lookup starts from the result of the one before, so the ancestors must nest as
        /// PhotoAdHost above SafeArea above MiddleContainer. For example, a chain PhotoAdHost &gt;
        /// SafeArea &gt; MiddleContainer &gt; label passes all three checks, while a SafeArea
        /// placed above the PhotoAdHost makes the last lookup return null and the rule fail. Only
        /// the ancestors are tested here; the view's own id is not read.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // Reassigning view moves the search forward, so the SafeArea lookup below begins at
            // the MiddleContainer rather than at the original view.
            view = CssEngine.FindParentById(view, "MiddleContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<SafeArea>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<PhotoAdHost>(view);
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Properties are written straight to view.Css and nothing is awaited, so the returned task
        /// is already complete.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used

            // The 14px font-size becomes a plain float size, with the unit dropped.
            view.Css.Font.Size = 14f;

            view.Css.TextColor = (Color)"#121212";
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Makes the player a square box as wide as its container, with 20 above and below and a white
    /// background.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:2", "PhotoAdHost SafeArea #MiddleContainer #Player")]
    [CssBody("width: calc(\"Container\"); height: calc(\"view.Width , w => w\"); margin: 20px 0; background: white;")]
    class PhotoAdHostSafeAreaMiddleContainerPlayerCssRule : CssRule
    {
        /// <summary>
        /// Same three-step ancestor walk as the subtitle rule, so a change to the container ids or
        /// types must be repeated in every class here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "MiddleContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<SafeArea>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<PhotoAdHost>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used

            // Height is bound to Width through an identity function, so the height tracks the
            // width: a width of 300 gives a height of 300, keeping the box square.
            view.Css.Height= new Zebble.Length.BindingLengthRequest(view.Width, (w)=>  w);
            // The Container strategy stands for the calc("Container") width in the body.
            view.Css.Width= Zebble.Length.AutoStrategy.Container;
            // Arguments are all, horizontal, vertical. "margin: 20px 0" therefore becomes no
            // all-sides value, 0 left and right, and 20 top and bottom.
            view.Css.Margin(null, 0, 20);

            view.Css.BackgroundColor = Colors.White;
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Same declarations as the player rule, applied to the image in the middle container. The two
    /// Apply bodies match line for line.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:33", "PhotoAdHost SafeArea #MiddleContainer #Image")]
    [CssBody("width: calc(\"Container\"); height: calc(\"view.Width , w => w\"); margin: 20px 0; background: white;")]
    class PhotoAdHostSafeAreaMiddleContainerImageCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Identical ancestor walk; the image and player selectors differ only in the final id.
            view = CssEngine.FindParentById(view, "MiddleContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<SafeArea>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<PhotoAdHost>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used

            // As with the player, the identity binding keeps the height equal to the width.
            view.Css.Height= new Zebble.Length.BindingLengthRequest(view.Width, (w)=>  w);
            view.Css.Width= Zebble.Length.AutoStrategy.Container;
            view.Css.Margin(null, 0, 20);

            view.Css.BackgroundColor = Colors.White;
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Small centred caption in the light Poppins face, with 20 of side padding and 20 of space
    /// below.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "PhotoAdHost SafeArea #MiddleContainer #Comment")]
    [CssBody("font-size: 12px; margin-bottom: 20px; text-align: center; padding: 0 20px; font-family: \"Poppins-Light.otf#Poppins\"; color: #121212;")]
    class PhotoAdHostSafeAreaMiddleContainerCommentCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "MiddleContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<SafeArea>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<PhotoAdHost>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used

            view.Css.Font.Size = 12f;

            // The name holds the font file and the family joined by #, copied unchanged from the
            // body's font-family.
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";

            // Padding takes all, horizontal, vertical, so "padding: 0 20px" becomes 20 left and
            // right and 0 top and bottom.
            view.Css.Padding(null, 20, 0);

            // Only the bottom margin is set; this rule leaves the other three sides untouched.
            view.Css.Margin.Bottom = (Zebble.Length.LengthRequest)(20);

            // text-align: center maps to Alignment.Middle.
            view.Css.TextAlignment = Alignment.Middle;

            view.Css.TextColor = (Color)"#121212";
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives Button views under the middle container a 2 corner radius and a shadow with a 5 blur.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:2", "PhotoAdHost SafeArea #MiddleContainer Button")]
    [CssBody("border-radius: 2px; box-shadow: 0 0 5px #3A1251;")]
    class PhotoAdHostSafeAreaMiddleContainerButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "MiddleContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<SafeArea>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<PhotoAdHost>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used
            // This is a direct cast, and Matches does not check the type. A view that is not a
            // Zebble.Button throws InvalidCastException here instead of being skipped.
            var button = (Zebble.Button)view; 

            // A single float radius gives the same 2 on every corner.
            button.Css.BorderRadius = (BorderRadius)(2f);

            // The spread of 0 matches the box-shadow "0 0 5px", which declares no spread. That
            // gives no extra size beyond the blur.
            button.BoxShadow(0, 0, 5, 0, (Color)"#3A1251");
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Close button with a fixed width of 130, an offset of 10 from the left, its own fill and text
    /// colour, and a 2 corner radius.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:37", "PhotoAdHost SafeArea #MiddleContainer #CloseButton")]
    [CssBody("background-color: #D9DDED; color: #3A1251; left: 10px; width: 130px; border-radius: 2px;")]
    class PhotoAdHostSafeAreaMiddleContainerCloseButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "MiddleContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<SafeArea>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<PhotoAdHost>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used

            view.Css.Width = (Zebble.Length.LengthRequest)(130);

            view.Css.BackgroundColor = (Color)"#D9DDED";

            view.Css.TextColor = (Color)"#3A1251";

            // The body's left: 10px is set as the X position, not as a margin. The open button, by
            // contrast, uses margin-right.
            view.Css.X = (Zebble.Length.LengthRequest)(10);

            view.Css.BorderRadius = (BorderRadius)(2f);
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Open button with a fixed width of 130, a 10 right margin, its own fill and text colour, and
    /// a 2 corner radius.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:38", "PhotoAdHost SafeArea #MiddleContainer #OpenButton")]
    [CssBody("background-color: #32BDD2; color: #FFFFFF; margin-right: 10px; width: 130px; border-radius: 2px;")]
    class PhotoAdHostSafeAreaMiddleContainerOpenButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "MiddleContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<SafeArea>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<PhotoAdHost>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used

            view.Css.Width = (Zebble.Length.LengthRequest)(130);

            view.Css.Margin.Right = (Zebble.Length.LengthRequest)(10);

            view.Css.BackgroundColor = (Color)"#32BDD2";

            view.Css.TextColor = (Color)"#FFFFFF";

            view.Css.BorderRadius = (BorderRadius)(2f);
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Insets the text overlay by 10 on the left.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:39", "PhotoAdHost SafeArea #MiddleContainer #TextOverlay")]
    [CssBody("margin-left: 10px;")]
    class PhotoAdHostSafeAreaMiddleContainerTextOverlayCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "MiddleContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<SafeArea>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<PhotoAdHost>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used

            view.Css.Margin.Left = (Zebble.Length.LengthRequest)(10);
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Sets right text alignment on the buttons overlay.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:40", "PhotoAdHost SafeArea #MiddleContainer #ButtonsOverlay")]
    [CssBody("text-align: right;")]
    class PhotoAdHostSafeAreaMiddleContainerButtonsOverlayCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "MiddleContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<SafeArea>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<PhotoAdHost>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used

            // text-align: right maps directly to Alignment.Right.
            view.Css.TextAlignment = Alignment.Right;
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Dark tab bar background for Tabs views that have a dark-mode ancestor.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:2", ".dark-mode Tabs")]
    [CssBody("border-top: none; background-color: #191919;")]
    class DarkModeTabsCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // One lookup is enough because the selector has a single ancestor part. No Tabs type
            // check happens here.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used
            // This is a direct cast, so a view that is not Zebble.Tabs throws here.
            var tabs = (Zebble.Tabs)view;

            // border-top: none becomes a new Border whose colour comes from the string "none".
            // Only Color is set on it.
            tabs.Css.Border = new Zebble.Border { Color = (Color)"none" };

            tabs.Css.BackgroundColor = (Color)"#191919";
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Pseudo-state twin of the dark-mode Tabs rule, with the same Apply body.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:2", "Page:dark Tabs")]
    [CssBody("border-top: none; background-color: #191919;")]
    class PageDarkTabsCssRule : CssRule
    {
        /// <summary>
        /// Walks the parents by hand instead of through a CssEngine lookup. Each parent is tested
        /// both for being a Page and for having dark as a whole word in its PseudoCssState.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // Starting at the parent leaves the view itself out, as a descendant selector
            // requires.
            view = view.parent;

            while (view != null)
            {
                // The break leaves view pointing at the dark Page; if no ancestor qualifies, the
                // loop runs past the root and view ends as null. For example, Tabs inside a Page
                // whose pseudo-state holds dark match, while the same Tabs under a Page with no
                // dark state walk to null.
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;

                view = view.parent;
            }

            // Null here means the walk reached the top without finding a dark Page.
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
#pragma warning disable CS0168 // Variable is declared but never used
            var tabs = (Zebble.Tabs)view;

            tabs.Css.Border = new Zebble.Border { Color = (Color)"none" };

            tabs.Css.BackgroundColor = (Color)"#191919";
#pragma warning restore CS0168 // Variable is declared but never used
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Adds a 1 bottom border to a navigation bar inside a NavBarPage that has a dark-mode
    /// ancestor.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:43", ".dark-mode NavBarPage NavigationBar")]
    [CssBody("border-bottom: 1px solid #333333;")]
    class DarkModeNavBarPageNavigationBarCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The NavBarPage is found first, and the dark-mode class is searched starting from
            // that page, so the class has to sit at or above the page's level.
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Only the bottom side gets a width of 1. The cast throws if the view is not a
        /// NavigationBar.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            ((Zebble.NavigationBar)view).Css.Border = new Zebble.Border { Bottom = 1, Color = (Color)"#333333" };
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Pseudo-state twin of the rule above, matching a NavBarPage below a dark Page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:43", "Page:dark NavBarPage NavigationBar")]
    [CssBody("border-bottom: 1px solid #333333;")]
    class PageDarkNavBarPageNavigationBarCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;

            // The walk begins above the NavBarPage, so that page itself never counts as the dark
            // Page, even if it is one. The dark state must be on a Page further up.
            view = view.parent;

            while (view != null)
            {
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;

                view = view.parent;
            }

            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Same single bottom border as the dark-mode version.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            ((Zebble.NavigationBar)view).Css.Border = new Zebble.Border { Bottom = 1, Color = (Color)"#333333" };
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Swaps an ImageView with the setting class to its white icon inside a dark-mode navigation
    /// bar.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", ".dark-mode NavBarPage NavigationBar ImageView.setting")]
    [CssBody("background-image: url(\"Images/Icons/white/settings.png\");")]
    class DarkModeNavBarPageNavigationBarImageViewSettingCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Unlike the container rules, this one checks the view itself first. It must be an
            // ImageView carrying the setting class, and anything else is rejected before any
            // parent lookup.
            if (!(view is Zebble.ImageView) || !HasClass(view, "setting")) return false;
            // The chain then runs NavigationBar, NavBarPage, dark-mode, with each lookup starting
            // from the previous result.
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Matches has already required an ImageView, so this cast only fails if Apply is reached
        /// without a passing Matches.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            ((Zebble.ImageView)view).Css.BackgroundImagePath = "Images/Icons/white/settings.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Pseudo-state twin of the setting rule.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "Page:dark NavBarPage NavigationBar ImageView.setting")]
    [CssBody("background-image: url(\"Images/Icons/white/settings.png\");")]
    class PageDarkNavBarPageNavigationBarImageViewSettingCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Zebble.ImageView) || !HasClass(view, "setting")) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;

            // As in the other pseudo-state rules, the dark Page must be strictly above the
            // NavBarPage.
            view = view.parent;

            while (view != null)
            {
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;

                view = view.parent;
            }

            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            ((Zebble.ImageView)view).Css.BackgroundImagePath = "Images/Icons/white/settings.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// White sort icon for dark-mode navigation bars, matched as in the setting rule but with the
    /// sort class.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:48", ".dark-mode NavBarPage NavigationBar ImageView.sort")]
    [CssBody("background-image: url(\"Images/Icons/white/sort.png\");")]
    class DarkModeNavBarPageNavigationBarImageViewSortCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Zebble.ImageView) || !HasClass(view, "sort")) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            ((Zebble.ImageView)view).Css.BackgroundImagePath = "Images/Icons/white/sort.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Pseudo-state twin of the sort rule.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:48", "Page:dark NavBarPage NavigationBar ImageView.sort")]
    [CssBody("background-image: url(\"Images/Icons/white/sort.png\");")]
    class PageDarkNavBarPageNavigationBarImageViewSortCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Zebble.ImageView) || !HasClass(view, "sort")) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;

            view = view.parent;

            while (view != null)
            {
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;

                view = view.parent;
            }

            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            ((Zebble.ImageView)view).Css.BackgroundImagePath = "Images/Icons/white/sort.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// White back chevron for dark-mode navigation bars. The path is taken from the body's unquoted
    /// url.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:51", ".dark-mode NavBarPage NavigationBar ImageView.back")]
    [CssBody("background-image: url(images/icons/white/chevron-left.png);")]
    class DarkModeNavBarPageNavigationBarImageViewBackCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Zebble.ImageView) || !HasClass(view, "back")) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            ((Zebble.ImageView)view).Css.BackgroundImagePath = "images/icons/white/chevron-left.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Pseudo-state twin of the back rule.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Guide.scss:51", "Page:dark NavBarPage NavigationBar ImageView.back")]
    [CssBody("background-image: url(images/icons/white/chevron-left.png);")]
    class PageDarkNavBarPageNavigationBarImageViewBackCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Zebble.ImageView) || !HasClass(view, "back")) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;

            view = view.parent;

            while (view != null)
            {
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;

                view = view.parent;
            }

            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            ((Zebble.ImageView)view).Css.BackgroundImagePath = "images/icons/white/chevron-left.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives a menu-class ImageView in a dark-mode navigation bar the same white settings image
    /// that the setting rule uses.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", ".dark-mode NavBarPage NavigationBar ImageView.menu")]
    [CssBody("background-image: url(\"Images/Icons/white/settings.png\");")]
    class DarkModeNavBarPageNavigationBarImageViewMenuCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The class tested is menu. A view carrying both the menu and setting classes is
            // therefore matched by two rules that set the same path.
            if (!(view is Zebble.ImageView) || !HasClass(view, "menu")) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            ((Zebble.ImageView)view).Css.BackgroundImagePath = "Images/Icons/white/settings.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
    /// <summary>
    /// Pseudo-state twin of the menu rule. The walk past the NavBarPage works as in the other
    /// Page:dark rules.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelector("", "Page:dark NavBarPage NavigationBar ImageView.menu")]
    [CssBody("background-image: url(\"Images/Icons/white/settings.png\");")]
    class PageDarkNavBarPageNavigationBarImageViewMenuCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Zebble.ImageView) || !HasClass(view, "menu")) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;

            view = view.parent;

            while (view != null)
            {
                // The loop stops at the first dark Page above the NavBarPage, since one such
                // ancestor is all the selector needs.
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;

                view = view.parent;
            }

            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            ((Zebble.ImageView)view).Css.BackgroundImagePath = "Images/Icons/white/settings.png";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
