/*
 * Styles views on two pages, MyAccount and AddFriendModal, with one CssRule subclass per selector.
 * Each rule pairs a Matches test with an Apply step: Matches decides from a view and its ancestors
 * whether the selector fits, and Apply writes fixed values into that view's Css object. The
 * CssSelector and CssBody attributes keep the selector text and its declarations next to the code
 * that carries them out. In Matches, the ancestor lookups run from the innermost selector part
 * outward, and each lookup starts from the ancestor found before it, so the ancestors must nest in
 * the same order as the selector. The rules hold no fields and share no state, and every Apply
 * returns a completed task without awaiting anything.
 */
using Olive;
using System.Threading.Tasks;
#pragma warning disable CS1591

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Colours the border of a FriendAvatar with class eagle inside MyAccount's list rows; the next
    /// three rules follow the same pattern with other classes and colours, and swan and standard
    /// share one colour.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "MyAccount ContentFrame ListView ListViewItem #FriendAvatar.eagle")]
    [Zebble.Services.CssBody("border-color: #641C93;")]
    class MyAccountContentFrameListViewListViewItemFriendAvatarEagleCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Returns false at the first failed test: first the view's own Id and class, then each
        /// enclosing type. Each FindParentByType call starts from the ancestor found by the call
        /// before it, so a ListViewItem must lie inside a ListView, which lies inside a
        /// ContentFrame, which lies inside a MyAccount page. Reassigning the parameter is local, so
        /// the caller's view is unchanged.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            if (view.Id != @"FriendAvatar") return false;
            if (!HasClass(view, @"eagle")) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            // A null result means the chain broke at this type, and the rule does not match.
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Only the border colour changes; the border's width stays as other rules or defaults set
        /// it, unlike the AddFriendModal box rule, which replaces the whole Border.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            view.Css.Border.Color = "#641C93";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:130", "MyAccount ContentFrame ListView ListViewItem #FriendAvatar.standard")]
    [Zebble.Services.CssBody("border-color: #8349A9;")]
    class MyAccountContentFrameListViewListViewItemFriendAvatarStandardCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same test as the eagle rule, with the class standard in its place.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            if (view.Id != @"FriendAvatar") return false;
            if (!HasClass(view, @"standard")) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Shares its colour with the swan rule, so these two avatar classes cannot be told
            // apart by border.
            view.Css.Border.Color = "#8349A9";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:152", "MyAccount ContentFrame ListView ListViewItem #FriendAvatar.swan")]
    [Zebble.Services.CssBody("border-color: #8349A9;")]
    class MyAccountContentFrameListViewListViewItemFriendAvatarSwanCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same ancestor chain as the other avatar rules; only the class checked differs.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            if (view.Id != @"FriendAvatar") return false;
            if (!HasClass(view, @"swan")) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Border.Color = "#8349A9";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:152", "MyAccount ContentFrame ListView ListViewItem #FriendAvatar.basic")]
    [Zebble.Services.CssBody("border-color: #C1A4D4;")]
    class MyAccountContentFrameListViewListViewItemFriendAvatarBasicCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same test with the class basic; a view holding several of these classes matches several
        /// rules at once.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            if (view.Id != @"FriendAvatar") return false;
            if (!HasClass(view, @"basic")) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Like the other avatar rules, this writes only Border.Color.
            view.Css.Border.Color = "#C1A4D4";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizes and sets the chevron image for the icon-caret view in MyAccount list rows.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "MyAccount ContentFrame ListView ListViewItem .icon-caret")]
    [Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/chevron-right.png\"); width: 20px; height: 25px; margin: 5px 0 0 0;")]
    class MyAccountContentFrameListViewListViewItemIconCaretCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Tests only the ancestor chain and nothing about the view itself. Any view enclosed by a
        /// ListViewItem, a ListView, a ContentFrame and a MyAccount, in that order, passes.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 25;
            view.Css.Width = 20;
            // The shorthand margin: 5px 0 0 0 lists top, right, bottom and left in that order, so
            // top becomes 5 and the other three sides become 0.
            view.Css.Margin(top: 5, left: 0, bottom: 0, right: 0);
            view.Css.BackgroundImagePath = "Images/Icons/black/chevron-right.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives a background colour to the list row that carries the class is-current-user.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:130", "MyAccount ContentFrame ListView ListViewItem.is-current-user")]
    [Zebble.Services.CssBody("background-color: #D9DDED;")]
    class MyAccountContentFrameListViewListViewItemIsCurrentUserCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The type test is what the cast in Apply relies on, since only ListViewItem views get
            // past it.
            if (!(view is Zebble.ListViewItem)) return false;
            if (!HasClass(view, @"is-current-user")) return false;
            // The row itself was already checked, so the chain starts one level higher, at
            // ListView.
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Matches accepts only ListViewItem views, and this cast depends on that.
            var view = (Zebble.ListViewItem)untypedView;
            view.Css.BackgroundColor = "#D9DDED";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Makes the caret in the current user's row fully transparent. The size, margin and image from
    /// the general caret rule above are not touched here; only opacity is.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:154", "MyAccount ContentFrame ListView ListViewItem.is-current-user .icon-caret")]
    [Zebble.Services.CssBody("opacity: 0;")]
    class MyAccountContentFrameListViewListViewItemIsCurrentUserIconCaretCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The middle step is a hand-written loop rather than a single lookup, because the wanted
        /// ancestor must match both a type and a class.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // Starting at the parent keeps the view itself out of the search.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                // A ListViewItem without the class does not end the search; the loop keeps
                // climbing. For example, for caret inside a Stack inside a current-user row, the
                // loop passes the Stack and stops at the row. Reaching the top of the tree, where
                // view becomes null, returns false.
                if (view is Zebble.ListViewItem && HasClass(view, @"is-current-user")) break;
                view = view.parent;
            }
            // From the row found by the loop, the rest of the chain is checked as in the other
            // list rules.
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Opacity = 0;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets text alignment, colour, size and padding for the Loading view inside MyAccount's
    /// ContentFrame.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "MyAccount ContentFrame #Loading")]
    [Zebble.Services.CssBody("text-align: center; color: #3A1251; font-size: 12px; padding: 20px;")]
    class MyAccountContentFrameLoadingCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Only a ContentFrame ancestor and then a MyAccount ancestor above it are required; the
        /// Loading Id itself is not tested here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 12;
            // Padding(all: 20) sets all four sides to 20, as padding: 20px does.
            view.Css.Padding(all: 20);
            view.Css.TextAlignment = Zebble.Alignment.Center;
            view.Css.TextColor = "#3A1251";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles ActionButton on the MyAccount page: fixed width, padding, vertical margin, background
    /// and rounded corners.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:130", "MyAccount #ActionButton")]
    [Zebble.Services.CssBody("padding: 5px; background-color: #3A1251; margin: 10px 0; width: 160px; border-radius: 15px;")]
    class MyAccountActionButtonCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Needs only a MyAccount ancestor at any depth; no ContentFrame or list is required here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Width = 160;
            view.Css.Padding(all: 5);
            // margin: 10px 0 gives 10 on top and bottom and 0 on left and right, which these named
            // arguments express.
            view.Css.Margin(vertical: 10, horizontal: 0);
            view.Css.BackgroundColor = "#3A1251";
            view.Css.BorderRadius = 15;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the white user-plus image at 18 by 22 for an ImageView inside ActionButton.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:155", "MyAccount #ActionButton ImageView")]
    [Zebble.Services.CssBody("background-image: url(\"Images/Icons/white/user-plus.png\"); width: 18px; height: 22px;")]
    class MyAccountActionButtonImageViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // FindParentById looks upward for an ancestor with the Id ActionButton. The MyAccount
            // lookup then starts from that ancestor, so the button must lie inside the page.
            view = Zebble.Services.CssEngine.FindParentById(view, @"ActionButton");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (Zebble.ImageView)untypedView;
            view.Css.Height = 22;
            view.Css.Width = 18;
            view.Css.BackgroundImagePath = "Images/Icons/white/user-plus.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizes and colours the label TextView inside ActionButton.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:130", "MyAccount #ActionButton TextView")]
    [Zebble.Services.CssBody("padding-left: 10px; color: white; width: 120px; font-size: 12px; height: 22px; padding-top: 3px; text-align: center;")]
    class MyAccountActionButtonTextViewCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same chain as the ActionButton image rule: an ActionButton ancestor, with a MyAccount
        /// above it.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, @"ActionButton");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (Zebble.TextView)untypedView;
            // The height of 22 equals the icon height in the rule above.
            view.Css.Height = 22;
            view.Css.Width = 120;
            view.Css.Font.Size = 12;
            // Only the left and top padding are set; the right and bottom keep whatever they had.
            view.Css.Padding.Left = 10;
            view.Css.Padding.Top = 3;
            view.Css.TextColor = Zebble.Colors.White;
            view.Css.TextAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Removes the bottom margin and padding of the header in AddFriendModal.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:156", "AddFriendModal #Header")]
    [Zebble.Services.CssBody("margin-bottom: 0; padding-bottom: 0;")]
    class AddFriendModalHeaderCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Needs only an AddFriendModal ancestor, at any depth.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Only the bottom sides are reset; top, left and right are untouched.
            view.Css.Padding.Bottom = 0;
            view.Css.Margin.Bottom = 0;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets side padding for the Content view in AddFriendModal.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "AddFriendModal #Content")]
    [Zebble.Services.CssBody("padding: 0 10px;")]
    class AddFriendModalContentCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // padding: 0 10px means 0 on top and bottom and 10 on left and right.
            view.Css.Padding(vertical: 0, horizontal: 10);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles each box inside AddFriendModal with margin, a white background, a thin border and
    /// bottom padding.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:130", "AddFriendModal .box")]
    [Zebble.Services.CssBody("margin: 5px; background: white; border: 1px #D7DAE4; padding-bottom: 10px;")]
    class AddFriendModalBoxCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Padding.Bottom = 10;
            view.Css.Margin(all: 5);
            view.Css.BackgroundColor = Zebble.Colors.White;
            // A new Border of width 1 replaces the whole border, not only its colour.
            view.Css.Border = new Zebble.Border(1, "#D7DAE4");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles a header-box nested in a box: dark background, white centred text and a bold font.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:159", "AddFriendModal .box .header-box")]
    [Zebble.Services.CssBody("background: #3A1251; color: white; padding: 10px; font-family: \"Poppins-SemiBold.otf#Poppins\"; font-size: 15px; text-align: center;")]
    class AddFriendModalBoxHeaderBoxCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // FindParentByCssClass finds an enclosing view with class box; the AddFriendModal
            // lookup then climbs from that box, so the order must be modal, then box, then
            // header-box.
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"box");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The font string is passed exactly as written in the CSS body.
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Size = 15;
            view.Css.Padding(all: 10);
            view.Css.BackgroundColor = "#3A1251";
            view.Css.TextColor = Zebble.Colors.White;
            view.Css.TextAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives each button in AddFriendModal 15 of horizontal padding and no vertical padding.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "AddFriendModal .button")]
    [Zebble.Services.CssBody("padding: 0 15px;")]
    class AddFriendModalButtonCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Any view under an AddFriendModal passes; the button class itself is not checked here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Padding(vertical: 0, horizontal: 15);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets font, size, alignment and a 32 height for TextViews inside a button.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:130", "AddFriendModal .button TextView")]
    [Zebble.Services.CssBody("font-family: \"Poppins-Bold.otf#Poppins\"; font-size: 15px; vertical-align: middle; text-align: center; height: 32px;")]
    class AddFriendModalButtonTextViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A button ancestor is required, and the AddFriendModal lookup starts from that
            // button.
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"button");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast expects a TextView, the type named in the selector.
            var view = (Zebble.TextView)untypedView;
            // The 32 height is the same value the icon and FriendCode rules below use inside
            // buttons.
            view.Css.Height = 32;
            view.Css.Font.Name = "Poppins-Bold.otf#Poppins";
            view.Css.Font.Size = 15;
            view.Css.TextAlignment = Zebble.Alignment.Center;
            view.Css.TextAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Colours and enlarges the Code view inside a button and aligns it left.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:161", "AddFriendModal .button #Code")]
    [Zebble.Services.CssBody("color: #32BDD2; font-size: 17px; text-align: left;")]
    class AddFriendModalButtonCodeCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same button-then-modal chain as the button TextView rule, so a TextView with Id Code
        /// matches both rules.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"button");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 17;
            view.Css.TextColor = "#32BDD2";
            view.Css.TextAlignment = Zebble.Alignment.Left;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the share image for an upload icon in a button, with a left margin of 15.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("", "AddFriendModal .button .icon-upload")]
    [Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/share.png\"); width: 20px; height: 20px; margin-left: 15px; height: 32px;")]
    class AddFriendModalButtonIconUploadCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"button");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The CSS body declares height twice. Applied in the same order, the later 32 replaces
            // the 20, leaving an icon 20 wide and 32 tall.
            view.Css.Height = 20;
            view.Css.Height = 32;
            view.Css.Width = 20;
            view.Css.Margin.Left = 15;
            view.Css.BackgroundImagePath = "Images/Icons/black/share.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same sizing as the upload icon, with the files image in its place.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:130", "AddFriendModal .button .icon-copy")]
    [Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/files.png\"); width: 20px; height: 20px; margin-left: 15px; height: 32px;")]
    class AddFriendModalButtonIconCopyCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"button");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // As in the upload rule, the second height assignment decides, so the final height is
            // 32.
            view.Css.Height = 20;
            view.Css.Height = 32;
            view.Css.Width = 20;
            view.Css.Margin.Left = 15;
            view.Css.BackgroundImagePath = "Images/Icons/black/files.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizes the FriendCode field in a button and gives it a thin border; its width depends on its
    /// parent.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("App.UI/Styles/Templates/Menu.scss:163", "AddFriendModal .button #FriendCode")]
    [Zebble.Services.CssBody("border: 1px #BAC3DA; height: 32px; font-size: 12px; width: calc(\"view.Parent.Width,pw=>pw - 220\");")]
    class AddFriendModalButtonFriendCodeCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Passing this test guarantees a button ancestor, so the view has a parent when Apply
        /// reads view.Parent.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByCssClass(view, @"button");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 32;
            // Width is computed from the parent's width by the lambda, minus 220. For example, a
            // parent 400 wide gives a field 180 wide.
            view.Css.Width = new Zebble.Length.BindingLengthRequest(view.Parent.Width, pw => pw - 220);
            view.Css.Font.Size = 12;
            // As in the box rule, a whole new Border of width 1 is set, not only its colour.
            view.Css.Border = new Zebble.Border(1, "#BAC3DA");
            return Task.CompletedTask;
        }
    }
}
