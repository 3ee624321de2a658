/*
 * Holds style rules for the Tabs control and for switch items inside a MenuDisplayer. Each rule is
 * a CssRule subclass that carries its selector and declaration text in attributes. Matches decides
 * whether the selector's context holds by walking up the view's ancestors, and Apply writes the
 * declared values onto the view's Css object and returns an already completed task. The walk runs
 * through the selector from right to left: first the nearest qualifying parent, then a Tabs or
 * MenuDisplayer above that parent. Several rules share one selector, each setting its own group of
 * properties, and none of the rules keeps state between calls.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using global::UI.Templates;
    using Zebble;

    /// <summary>
    /// The first CssSelector argument gives the stylesheet location and the second gives the
    /// selector text. CssBody holds the declarations that Apply below turns into direct property
    /// assignments.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:97", "Tabs Tabs-Tab:active ImageView#Icon")]
    [Zebble.Services.CssBody("width: 100%; height: 24px;")]
    internal class TabsTabsTabActiveImageViewIconCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Returns true only for an ImageView with Id "Icon" that has an active Tabs.Tab ancestor,
        /// where that tab itself has a Tabs ancestor.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // The type and id test comes first, so views that cannot match return before any walk
            // up the tree. This check also keeps the ImageView cast in Apply from failing.
            if (view is not ImageView || view.Id != "Icon") return false;
            // The walk starts at the parent, so the icon view itself is never taken as the tab.
            view = view.parent;
            while (view is not null)
            {
                // Stops at the nearest Tab whose pseudo-state string contains "active" as a word.
                // A Tab without that state is passed over, and the search goes on to outer
                // Tabs.Tab ancestors.
                if (view is Tabs.Tab && view.PseudoCssState.ContainsWholeWord("active", trimEnds: true))
                    break;
                view = view.parent;
            }

            // A null here means the walk reached the root without finding an active tab.
            if (view is null) return false;
            // The search for Tabs starts from the tab that was found, not from the icon. This
            // matches the descendant order "Tabs Tab:active ImageView".
            view = view.FindParentByType<Tabs>();
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Runs only after Matches has returned true for the same view.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            // The cast relies on Matches having already confirmed that the view is an ImageView.
            var view = (ImageView)untypedView;
            view.Css.Height = 24;
            // Height is a fixed 24 while width follows the parent at 100%, as the CssBody
            // declares.
            view.Css.Width = 100.Percent();
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Has no stylesheet location, unlike its neighbours. It sets full opacity for the tab label.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "Tabs Tabs-Tab:active #Label")]
    [Zebble.Services.CssBody("opacity: 1;")]
    internal class TabsTabsTabActiveLabelCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Looks only at ancestors: an active Tabs.Tab parent, and then a Tabs above that tab. The
        /// view's own type or id is not tested here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // The walk starts above the view itself, just as it does in the icon rule.
            view = view.parent;
            while (view is not null)
            {
                if (view is Tabs.Tab && view.PseudoCssState.ContainsWholeWord("active", trimEnds: true))
                    break;
                view = view.parent;
            }

            // With no active tab anywhere above the view, the rule does not apply.
            if (view is null) return false;
            view = view.FindParentByType<Tabs>();
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Takes the untyped view directly, because opacity is available on every View's Css.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Opacity = 1;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// This rule and the next one share a source location. They differ only in the tab class they
    /// look for and the margin side they set.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:100", "Tabs Tabs-Tab.start ImageView#Icon")]
    [Zebble.Services.CssBody("margin-left: 7px;")]
    internal class TabsTabsTabStartImageViewIconCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Follows the same steps as the active-icon rule, but the tab must carry the CSS class
        /// "start" instead of the active pseudo-state.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            if (view is not ImageView || view.Id != "Icon") return false;
            view = view.parent;
            while (view is not null)
            {
                // HasClass checks the tab's classes rather than its pseudo-state, so the result
                // does not change with selection.
                if (view is Tabs.Tab && HasClass(view, "start"))
                    break;
                view = view.parent;
            }

            // An icon outside any "start" tab returns false here, before Tabs is searched for.
            if (view is null) return false;
            view = view.FindParentByType<Tabs>();
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// The cast is guarded by the ImageView check in Matches.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = (ImageView)untypedView;
            // Only the left margin changes, which moves the icon 7 in from the leading edge of the
            // first tab.
            view.Css.Margin.Left = 7;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Mirrors the "start" rule above for tabs marked "end".
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:100", "Tabs Tabs-Tab.end ImageView#Icon")]
    [Zebble.Services.CssBody("margin-right: 7px;")]
    internal class TabsTabsTabEndImageViewIconCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Needs an ImageView with Id "Icon", a Tabs.Tab ancestor with class "end", and a Tabs
        /// above that tab.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            if (view is not ImageView || view.Id != "Icon") return false;
            view = view.parent;
            while (view is not null)
            {
                // The first ancestor Tab with class "end" ends the loop, and later ancestors are
                // not checked.
                if (view is Tabs.Tab && HasClass(view, "end"))
                    break;
                view = view.parent;
            }

            if (view is null) return false;
            view = view.FindParentByType<Tabs>();
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Relies on Matches for the ImageView type before casting.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = (ImageView)untypedView;
            // Sets only the right margin, to 7, the counterpart of the left margin in the "start"
            // rule.
            view.Css.Margin.Right = 7;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the row size of a switch item inside the menu.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:100", "MenuDisplayer .SwitchItem")]
    [Zebble.Services.CssBody("height: 50px; padding-right: 15px;")]
    internal class MenuDisplayerSwitchItemCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Looks for a MenuDisplayer ancestor only.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // FindParentByType walks up from the view. A view with no MenuDisplayer above it gets
            // null and is rejected.
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Fixes the row height at 50 and pads the right side by 15, leaving the left padding
        /// unchanged.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Height = 50;
            view.Css.Padding.Right = 15;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles the Bold text of a switch item.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:100", "MenuDisplayer .SwitchItem Bold")]
    [Zebble.Services.CssBody("height: 100%; vertical-align: middle; text-align: left; font-size: 15px;")]
    internal class MenuDisplayerSwitchItemBoldCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Checks the context in two steps: an ancestor with CSS class "SwitchItem", and then a
        /// MenuDisplayer above that item.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // Finds the nearest ancestor with the class. If there is none, the view is not inside
            // a switch item and the rule fails.
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            // Searching from the item rather than from the view means the MenuDisplayer must
            // enclose the switch item itself.
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Apply sets height, font size and text alignment from the CssBody declarations.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            // The view is cast to Bold before its Css is written.
            var view = (Bold)untypedView;
            view.Css.Height = 100.Percent();
            view.Css.Font.Size = 15;
            // The value Left corresponds to "text-align: left" in the CssBody.
            view.Css.TextAlignment = Alignment.Left;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives the left button its base size, spacing and text colour. Background and corners come
    /// from the _1 and _2 rules with the same selector.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "MenuDisplayer .SwitchItem .IconButtonLeft")]
    [Zebble.Services.CssBody("width: 50px; height: 30px; margin: 10px 0; font-size: 12px; color: #755985;")]
    internal class MenuDisplayerSwitchItemIconButtonLeftCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Uses the same two-step ancestor check as the other SwitchItem rules: a SwitchItem
        /// parent, then a MenuDisplayer above it.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// All four button variants share these sizing and colour values. Only their background and
        /// corner rules differ.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Height = 30;
            view.Css.Width = 50;
            view.Css.Font.Size = 12;
            // The CSS shorthand "margin: 10px 0" lists the vertical value first. That becomes
            // vertical: 10 for top and bottom and horizontal: 0 for left and right.
            view.Css.Margin(horizontal: 0, vertical: 10);
            // The colour string is passed through exactly as written in the CssBody.
            view.Css.TextColor = "#755985";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Has the same body as the left-button rule, applied to the right button.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "MenuDisplayer .SwitchItem .IconButtonRight")]
    [Zebble.Services.CssBody("width: 50px; height: 30px; margin: 10px 0; font-size: 12px; color: #755985;")]
    internal class MenuDisplayerSwitchItemIconButtonRightCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 30;
            view.Css.Width = 50;
            view.Css.Font.Size = 12;
            view.Css.Margin(horizontal: 0, vertical: 10);
            view.Css.TextColor = "#755985";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives the selected left button the same size as the unselected one, so switching states does
    /// not change the layout.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "MenuDisplayer .SwitchItem .IconButtonLeftSelected")]
    [Zebble.Services.CssBody("width: 50px; height: 30px; margin: 10px 0; font-size: 12px; color: #755985;")]
    internal class MenuDisplayerSwitchItemIconButtonLeftSelectedCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Sets the same values as the unselected left button. The look changes only through the
        /// background set by the _1 rule.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Height = 30;
            view.Css.Width = 50;
            view.Css.Font.Size = 12;
            view.Css.Margin(horizontal: 0, vertical: 10);
            view.Css.TextColor = "#755985";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizing rule for the selected right button, which has the same values as the other three
    /// variants.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "MenuDisplayer .SwitchItem .IconButtonRightSelected")]
    [Zebble.Services.CssBody("width: 50px; height: 30px; margin: 10px 0; font-size: 12px; color: #755985;")]
    internal class MenuDisplayerSwitchItemIconButtonRightSelectedCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 30;
            view.Css.Width = 50;
            view.Css.Font.Size = 12;
            view.Css.Margin(horizontal: 0, vertical: 10);
            view.Css.TextColor = "#755985";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The second rule for the unselected left button. It adds only a background colour, which the
    /// sizing rule above leaves untouched.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:102", "MenuDisplayer .SwitchItem .IconButtonLeft")]
    [Zebble.Services.CssBody("background-color: #D9DDED;")]
    internal class MenuDisplayerSwitchItemIconButtonLeft_1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The unselected left and right buttons share this background. The selected variants
            // use "#32BDD2" instead.
            view.Css.BackgroundColor = "#D9DDED";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Background rule for the unselected right button, the same as its left counterpart.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:102", "MenuDisplayer .SwitchItem .IconButtonRight")]
    [Zebble.Services.CssBody("background-color: #D9DDED;")]
    internal class MenuDisplayerSwitchItemIconButtonRight_1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#D9DDED";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Background rule for the selected left button. This colour is the visible difference from the
    /// unselected state.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:102", "MenuDisplayer .SwitchItem .IconButtonLeftSelected")]
    [Zebble.Services.CssBody("background-color: #32BDD2;")]
    internal class MenuDisplayerSwitchItemIconButtonLeftSelected_1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The selected left and right variants both set this colour.
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Background rule for the selected right button, the same as the selected left one.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:102", "MenuDisplayer .SwitchItem .IconButtonRightSelected")]
    [Zebble.Services.CssBody("background-color: #32BDD2;")]
    internal class MenuDisplayerSwitchItemIconButtonRightSelected_1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The third rule for the left button. It rounds only the outer (left) corners, so the left and
    /// right buttons together read as one pill-shaped switch.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:102", "MenuDisplayer .SwitchItem .IconButtonLeft")]
    [Zebble.Services.CssBody("border-top-left-radius: 15px; border-bottom-left-radius: 15px; border-top-right-radius: 0px; border-bottom-right-radius: 0px;")]
    internal class MenuDisplayerSwitchItemIconButtonLeft_2CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Radius 15 is half of the 30 button height, so each left corner forms a full semicircle.
        /// The right corners are set to 0 so they sit flush against the right button.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.BorderRadius.TopLeft = 15;
            view.Css.BorderRadius.BottomLeft = 15;
            view.Css.BorderRadius.TopRight = 0;
            view.Css.BorderRadius.BottomRight = 0;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Corner rule for the selected left button, the same as the unselected one so the shape stays
    /// stable when selected.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:102", "MenuDisplayer .SwitchItem .IconButtonLeftSelected")]
    [Zebble.Services.CssBody("border-top-left-radius: 15px; border-bottom-left-radius: 15px; border-top-right-radius: 0px; border-bottom-right-radius: 0px;")]
    internal class MenuDisplayerSwitchItemIconButtonLeftSelected_2CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BorderRadius.TopLeft = 15;
            view.Css.BorderRadius.BottomLeft = 15;
            view.Css.BorderRadius.TopRight = 0;
            view.Css.BorderRadius.BottomRight = 0;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rounds the right button's outer corners, mirroring the left-button corner rules.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:102", "MenuDisplayer .SwitchItem .IconButtonRight")]
    [Zebble.Services.CssBody("border-top-right-radius: 15px; border-bottom-right-radius: 15px; border-top-left-radius: 0px; border-bottom-left-radius: 0px;")]
    internal class MenuDisplayerSwitchItemIconButtonRight_2CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // As on the left, 15 is half the 30 height. The inner (left) corners are zeroed so the
            // two halves meet squarely.
            view.Css.BorderRadius.TopRight = 15;
            view.Css.BorderRadius.BottomRight = 15;
            view.Css.BorderRadius.TopLeft = 0;
            view.Css.BorderRadius.BottomLeft = 0;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Corner rule for the selected right button, the same as the unselected one.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:102", "MenuDisplayer .SwitchItem .IconButtonRightSelected")]
    [Zebble.Services.CssBody("border-top-right-radius: 15px; border-bottom-right-radius: 15px; border-top-left-radius: 0px; border-bottom-left-radius: 0px;")]
    internal class MenuDisplayerSwitchItemIconButtonRightSelected_2CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BorderRadius.TopRight = 15;
            view.Css.BorderRadius.BottomRight = 15;
            view.Css.BorderRadius.TopLeft = 0;
            view.Css.BorderRadius.BottomLeft = 0;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Base size for icon views in a switch item. The icon-tablet and icon-volume1 rules add their
    /// images on top.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:104", "MenuDisplayer .SwitchItem .icon")]
    [Zebble.Services.CssBody("width: 50px; height: 100%; padding: 12px; margin: 0 2px;")]
    internal class MenuDisplayerSwitchItemIconCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        /// <summary>
        /// Height follows the row at 100%, which is 50 from the MenuDisplayer .SwitchItem rule.
        /// Width is fixed at 50.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Height = 100.Percent();
            view.Css.Width = 50;
            // Padding(all: 12) applies 12 on all four sides and insets the image inside the
            // 50-wide box.
            view.Css.Padding(all: 12);
            // "margin: 0 2px" means vertical 0 and horizontal 2, which gives 2 of space between
            // adjacent icons.
            view.Css.Margin(horizontal: 2, vertical: 0);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Adds the tablet image to a switch-item icon. Size still comes from the .icon rule.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:104", "MenuDisplayer .SwitchItem .icon-tablet")]
    [Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/tablet.png\");")]
    internal class MenuDisplayerSwitchItemIconTabletCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The path is taken from the url(...) value in the CssBody without its quotes.
            view.Css.BackgroundImagePath = "Images/Icons/black/tablet.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the volume icon's image and overrides the padding.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:104", "MenuDisplayer .SwitchItem .icon-volume1")]
    [Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/volume-1.png\"); padding: 15px;")]
    internal class MenuDisplayerSwitchItemIconVolume1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // This padding is 15 rather than the 12 from the .icon rule. Which value wins depends
            // on the order in which the engine applies the two rules.
            view.Css.Padding(all: 15);
            view.Css.BackgroundImagePath = "Images/Icons/black/volume-1.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Selects by id "ThemeDark" inside a switch item and sets a centred background image.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:102", "MenuDisplayer .SwitchItem #ThemeDark")]
    [Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/moon2.png\"); background-position: center;")]
    internal class MenuDisplayerSwitchItemThemeDarkCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Centre alignment corresponds to "background-position: center". It keeps the image
            // centred whatever size the view takes.
            view.Css.BackgroundImageAlignment = Alignment.Center;
            view.Css.BackgroundImagePath = "Images/Icons/black/moon2.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The light-theme counterpart of the ThemeDark rule, using the same centring and a different
    /// image.
    /// </summary>
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/_Core.scss:106", "MenuDisplayer .SwitchItem #ThemeLight")]
    [Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/sun2.png\"); background-position: center;")]
    internal class MenuDisplayerSwitchItemThemeLightCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.FindParentByCssClass("SwitchItem");
            if (view is null) return false;
            view = view.FindParentByType<MenuDisplayer>();
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Centring is applied as in the ThemeDark rule, so both theme buttons place their
            // images the same way.
            view.Css.BackgroundImageAlignment = Alignment.Center;
            view.Css.BackgroundImagePath = "Images/Icons/black/sun2.png";
            return Task.CompletedTask;
        }
    }
}
