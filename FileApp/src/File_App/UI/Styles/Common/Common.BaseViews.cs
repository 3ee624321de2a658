/*
 * Each class mirrors one rule of Common.css, with the selector in its CssSelector attribute and
 * the declarations in CssBody, and turns that rule into code the style engine runs. Matches
 * decides whether a view meets the selector's context. Rules for a bare type return true outright,
 * while descendant selectors walk up the tree with CssEngine.FindParentByType for each required
 * ancestor. Apply then writes the equivalent Css properties and returns a completed task, except
 * the overlay rule, which awaits an async setter. Where Apply casts to the selector's type, it
 * expects only views of that type.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"Prompt #Description")]
    [CssBody(@"white-space: pre-wrap;")]
    class PromptDescriptionCssRule : CssRule
    {
        /// <summary>
        /// True when the view has a Zebble.Prompt ancestor; a null from FindParentByType means
        /// there is none.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.Prompt>(view);
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Works on the untyped view, since only Css members are set.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            // pre-wrap maps to turning on text wrapping.
            view.Css.WrapText = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"OptionsList-Option")]
    [CssBody(@"height: 30px;")]
    class OptionsListOptionCssRule : CssRule
    {
        /// <summary>
        /// The selector names only a type, so there is no ancestor to check.
        /// </summary>
        public override bool Matches(Zebble.View view) => true;

        /// <summary>
        /// Sets a fixed height of 30; the cast requires an OptionsList.Option.
        /// </summary>
        public override Task Apply(Zebble.View untypedView)
        {
            ((Zebble.OptionsList.Option)untypedView).Css.Height = 30;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"Button")]
    [CssBody(@"opacity: 1;")]
    class Button_1CssRule : CssRule
    {
        public override bool Matches(Zebble.View view) => true;

        /// <summary>
        /// Forces full opacity; a view that is not a Button would fail the cast.
        /// </summary>
        public override Task Apply(Zebble.View untypedView)
        {
            ((Zebble.Button)untypedView).Css.Opacity = 1F;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"Toast")]
    [CssBody(@"Duration: calc(""4.Seconds()""); padding: 20px; background: #121212; border: 1px solid #52becc; border-radius: 10px;")]
    class Toast_1CssRule : CssRule
    {
        public override bool Matches(Zebble.View view) => true;

        public override Task Apply(Zebble.View untypedView)
        {
            // The Padding shorthand sets all four sides, and Duration comes from the calc
            // expression.
            var view = (Zebble.Toast)untypedView;

            view.Css.Padding(20);
            view.Duration = 4.Seconds();
            view.Css.BackgroundColor = "#121212";

            // Radius is set on the Border just assigned, so this order keeps the radius on the new
            // border.
            view.Css.Border = new Zebble.Border(width: 1, color: "#52becc");
            view.Css.Border.Radius = 10;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"Toast #Label")]
    [CssBody(@"color: white;")]
    class ToastLabel_1CssRule : CssRule
    {
        /// <summary>
        /// True for any view with a Zebble.Toast ancestor; the OK-button rule below uses the same
        /// check.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.Toast>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = Zebble.Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"Toast #OKButton")]
    [CssBody(@"color: white; background-color: #52becc;")]
    class ToastOKButton_1CssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.Toast>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = Zebble.Colors.White;
            view.Css.BackgroundColor = "#52becc";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"Modal")]
    [CssBody(@"background: white; height: auto;")]
    class ModalCssRule : CssRule
    {
        public override bool Matches(Zebble.View view) => true;

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (global::UI.Templates.Modal)untypedView;

            // height: auto becomes a null height request, which clears any fixed height.
            view.Css.Height = null;
            view.Css.BackgroundColor = Zebble.Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"NavBarPage #BodyScrollerWrapper")]
    [CssBody(@"background-color: calc(""Domain.SolverioColors.SmokeWhite"");")]
    class NavBarPageBodyScrollerWrapperCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The colour comes from the calc expression and is read from SolverioColors when the
            // rule applies.
            view.Css.BackgroundColor = Domain.SolverioColors.SmokeWhite;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"NavBarPage NavigationBar ImageView.next")]
    [CssBody(@"background-image: url(""Images/Icons/next-arrow.png"");")]
    class NavBarPageNavigationBarImageViewNextCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Type and class are checked first, then the ancestors in order: a NavigationBar above
            // the view, then a NavBarPage above that bar, matching the selector read right to
            // left.
            if (!(view is Zebble.ImageView) || !HasClass(view, "next")) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            ((Zebble.ImageView)untypedView).Css.BackgroundImagePath = "Images/Icons/next-arrow.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"NavBarPage NavigationBar ImageView.search")]
    [CssBody(@"background-image: url(""Images/Icons/Nav/Search-White.png"");")]
    class NavBarPageNavigationBarImageViewSearchCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Same chain as the next-arrow rule, keyed on the search class instead.
            if (!(view is Zebble.ImageView) || !HasClass(view, "search")) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            ((Zebble.ImageView)untypedView).Css.BackgroundImagePath = "Images/Icons/Nav/Search-White.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"NavBarPage NavigationBar SpeakerIcon")]
    [CssBody(@"margin-right: 5px; margin-top: 5px; padding: 5px;")]
    class NavBarPageNavigationBarSpeakerIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Checks only the NavigationBar and NavBarPage ancestors; the cast in Apply requires a
            // SpeakerIcon.
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (SpeakerIcon)untypedView;
            // Padding(5) sets all sides, then only the right and top margins are set, so bottom
            // and left stay untouched.
            view.Css.Padding(5);
            view.Css.Margin.Right = 5;
            view.Css.Margin.Top = 5;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"NavBarPage NavigationBar SpeakerIcon ImageView")]
    [CssBody(@"padding: 0; margin: 0; padding: 3px; width: 100%; height: 100%;")]
    class NavBarPageNavigationBarSpeakerIconImageViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Three ancestors are required, innermost first: a SpeakerIcon, then a NavigationBar
            // above it, then a NavBarPage above that.
            view = CssEngine.FindParentByType<SpeakerIcon>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (Zebble.ImageView)untypedView;
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            // Padding 0 and then 3 follows the CSS order, where the later declaration wins, so 3
            // is what stays.
            view.Css.Padding(0);
            view.Css.Padding(3);
            view.Css.Margin(0);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"Tabs")]
    [CssBody(@"height: calc('Zebble.Device.Screen.SafeAreaInsets.Bottom / 2 + ""54px"".Remove(""px"").TryParseAs<float>().Value'); background-color: white; border-top: 1px solid #dde0e0; z-index: 2; padding-bottom: calc(""Zebble.Device.Screen.SafeAreaInsets.Bottom / 2"");")]
    class Tabs_1CssRule : CssRule
    {
        public override bool Matches(Zebble.View view) => true;

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (Zebble.Tabs)untypedView;

            // Height is given as a function of the bottom safe-area inset. With an inset of 34,
            // the height is 34 / 2 + 54 = 71, where "54px" is stripped of px and parsed to 54.
            view.Css.Height = new Zebble.Length.BindingLengthRequest(() => Zebble.Device.Screen.SafeAreaInsets.Bottom / 2 + ("54px").Remove("px").TryParseAs<float>().Value);

            // Bottom padding takes the same half inset, which is 17 in that example.
            view.Css.Padding.Bottom = new Zebble.Length.BindingLengthRequest(() => Zebble.Device.Screen.SafeAreaInsets.Bottom / 2);

            view.Css.BackgroundColor = Zebble.Colors.White;
            // Only the top edge gets a 1-wide border.
            view.Css.Border = new Zebble.Border { Top = 1, Color = "#dde0e0" };
            view.Css.ZIndex = 2;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"MenuDisplayer")]
    [CssBody(@"width: 100%; position: absolute; height: calc(""View.Root.Height, h => h"");")]
    class MenuDisplayerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view) => true;

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast requires the view to be the app's MenuDisplayer template.
            var view = (global::UI.Templates.MenuDisplayer)untypedView;

            // Height follows View.Root.Height through an identity mapping, so the displayer tracks
            // the root's height.
            view.Css.Height = new Zebble.Length.BindingLengthRequest(View.Root.Height, (float h) => h);
            view.Css.Width = 100.Percent();
            view.Css.Absolute = true;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", @"MenuDisplayer #Overlay")]
    [CssBody(@"width: 100%; height: 100%; opacity: 0.35; background: #1f1f1f; display: none; visibility: hidden;")]
    class MenuDisplayerOverlayCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Templates.MenuDisplayer>(view);
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Async because display: none maps to awaiting IgnoredAsync(true); visibility: hidden then
        /// sets Visible to false.
        /// </summary>
        public override async Task Apply(Zebble.View view)
        {
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            // The overlay is dimmed to 0.35 opacity on dark grey, and it starts both ignored and
            // invisible.
            view.Css.Opacity = 0.35F;
            view.Css.BackgroundColor = "#1f1f1f";
            await view.Css.IgnoredAsync(true);
            view.Css.Visible = false;
        }
    }
}
