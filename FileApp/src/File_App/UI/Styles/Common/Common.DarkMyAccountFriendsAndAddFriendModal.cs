/*
 * Restyles parts of the MyAccount page and the AddFriendModal for a dark theme through CSS rules
 * that come in pairs. In each pair, one rule needs an ancestor with the CSS class "dark-mode". The
 * other needs an ancestor Page whose pseudo CSS state contains "dark". Matches starts at the
 * candidate view and looks for each required ancestor in turn, innermost first, each search
 * starting from the ancestor found before. It returns false as soon as one is missing. Apply
 * writes fixed colours, borders or image paths onto the view's Css and returns an already
 * completed task, and the two rules of a pair have identical Apply bodies.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using static Zebble.Services.CssEngine;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Gives list rows in the "separated" pseudo state a one-pixel top border when they sit in a
    /// ListView, inside a ContentFrame, inside a MyAccount, below a "dark-mode" class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", ".dark-mode MyAccount ContentFrame ListView ListViewItem:separated")]
    [CssBody(@"border-top: 1px #191919;")]
    class DarkModeMyAccountContentFrameListViewListViewItemSeparatedCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The type test comes first, so every view that is not a ListViewItem is rejected
            // before any walk up the tree.
            if (!(view is Zebble.ListViewItem)) return false;

            // The test is case-sensitive, so a state written "Separated" does not match and the
            // row keeps whatever border other rules give it.
            if (!view.PseudoCssState.ContainsWholeWord("separated", caseSensitive: true)) return false;

            // Each lookup continues from the ancestor just found, so the nesting order matters. If
            // the ContentFrame sits inside the ListView rather than above it, the ContentFrame
            // search starts too high and returns null, and the rule fails.
            view = FindParentByType<Zebble.ListView>(view);
            if (view is null) return false;
            view = FindParentByType<Zebble.ContentFrame>(view);
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            // The class search starts from the MyAccount view found above, not from the row, so
            // the dark-mode class must be on MyAccount or something above it.
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Matches already required a ListViewItem, so this cast holds for any view that passed
            // Matches.
            var view = (Zebble.ListViewItem)untypedView;
            // The initializer sets only the Top width, and the whole Border object is replaced by
            // this assignment. The string-to-Color conversion parses the hex text, and the ! only
            // silences the nullable warning.
            view.Css.Border = new Zebble.Border { Top = 1, Color = ((Zebble.Color)"#191919")! };
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same top border as the class-based row rule, but the dark theme comes from an ancestor Page
    /// in the "dark" pseudo state.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "Page:dark MyAccount ContentFrame ListView ListViewItem:separated")]
    [CssBody(@"border-top: 1px #191919;")]
    class PageDarkMyAccountContentFrameListViewListViewItemSeparatedCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is Zebble.ListViewItem)) return false;

            if (!view.PseudoCssState.ContainsWholeWord("separated", caseSensitive: true)) return false;

            view = FindParentByType<Zebble.ListView>(view);
            if (view is null) return false;
            view = FindParentByType<Zebble.ContentFrame>(view);
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            // The walk starts at the MyAccount's parent, so the MyAccount view itself is never the
            // Page tested. It returns false once it passes the root and view becomes null.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                // A Page without "dark" does not stop the walk, so the climb continues. For
                // example, row, ListView, ContentFrame, MyAccount, plain Page, dark Page still
                // returns true at the outer Page.
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (Zebble.ListViewItem)untypedView;
            // Identical to the class-based rule's Apply, so either way of turning on the theme
            // gives the same border.
            view.Css.Border = new Zebble.Border { Top = 1, Color = ((Zebble.Color)"#191919")! };
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Switches the caret icon in MyAccount list rows to the white chevron image when a "dark-mode"
    /// class ancestor is present.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:199", ".dark-mode MyAccount ContentFrame ListView ListViewItem .icon-caret")]
    [CssBody(@"background-image: url(""Images/Icons/white/chevron-right.png"");")]
    class DarkModeMyAccountContentFrameListViewListViewItemIconCaretCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // No type, id or class test is made on the view itself. The chain starts at the
            // nearest ListViewItem above it, so the ancestor path is all that this method checks.
            view = FindParentByType<Zebble.ListViewItem>(view);
            if (view is null) return false;
            view = FindParentByType<Zebble.ListView>(view);
            if (view is null) return false;
            view = FindParentByType<Zebble.ContentFrame>(view);
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Apply does not cast the view, so the path is set on whatever view type passed
            // Matches.
            view.Css.BackgroundImagePath = @"Images/Icons/white/chevron-right.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state counterpart of the caret rule above, with the same white chevron.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:199", "Page:dark MyAccount ContentFrame ListView ListViewItem .icon-caret")]
    [CssBody(@"background-image: url(""Images/Icons/white/chevron-right.png"");")]
    class PageDarkMyAccountContentFrameListViewListViewItemIconCaretCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = FindParentByType<Zebble.ListViewItem>(view);
            if (view is null) return false;
            view = FindParentByType<Zebble.ListView>(view);
            if (view is null) return false;
            view = FindParentByType<Zebble.ContentFrame>(view);
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            // Climbs from just above the MyAccount to the first Page whose pseudo state holds
            // "dark". It returns false if the root is passed first.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = @"Images/Icons/white/chevron-right.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets grey text for a view inside a MyAccount's ContentFrame under a "dark-mode" class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", ".dark-mode MyAccount ContentFrame #Loading")]
    [CssBody(@"color: #595959;")]
    class DarkModeMyAccountContentFrameLoadingCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Only two ancestor levels are needed, ContentFrame and then MyAccount, before the
            // class search.
            view = FindParentByType<Zebble.ContentFrame>(view);
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // TextColor is set through the base View's Css, so no cast is needed and any view type
            // is accepted.
            view.Css.TextColor = ((Zebble.Color)"#595959")!;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state counterpart of the grey text rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "Page:dark MyAccount ContentFrame #Loading")]
    [CssBody(@"color: #595959;")]
    class PageDarkMyAccountContentFrameLoadingCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = FindParentByType<Zebble.ContentFrame>(view);
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            // Same upward search for a dark Page as in the other Page-state rules, starting above
            // the MyAccount.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = ((Zebble.Color)"#595959")!;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the action button background inside MyAccount when a "dark-mode" class ancestor exists.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", ".dark-mode MyAccount #ActionButton")]
    [CssBody(@"background-color: #32BDD2;")]
    class DarkModeMyAccountActionButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // This is the shortest chain in the file: a MyAccount ancestor and a dark-mode class
            // above it are all this method requires.
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Only the background colour changes. Text and icon colours come from the ActionButton
            // child rules below.
            view.Css.BackgroundColor = ((Zebble.Color)"#32BDD2")!;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state counterpart of the action button background rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "Page:dark MyAccount #ActionButton")]
    [CssBody(@"background-color: #32BDD2;")]
    class PageDarkMyAccountActionButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            // The walk starts at the MyAccount's parent and stops with true at the first Page
            // holding "dark".
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)"#32BDD2")!;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets a black user-plus icon on the image inside the action button, under a "dark-mode"
    /// class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:201", ".dark-mode MyAccount #ActionButton ImageView")]
    [CssBody(@"background-image: url(""Images/Icons/black/user-plus.png"");")]
    class DarkModeMyAccountActionButtonImageViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The button is found by id, not by type. The MyAccount search then starts from that
            // button, so the button must lie inside the MyAccount.
            view = FindParentById(view, "ActionButton");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Apply needs an ImageView. The cast throws InvalidCastException for any other view
            // type, and this Matches does not check the type.
            var view = (Zebble.ImageView)untypedView;
            view.Css.BackgroundImagePath = @"Images/Icons/black/user-plus.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state counterpart of the user-plus icon rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:201", "Page:dark MyAccount #ActionButton ImageView")]
    [CssBody(@"background-image: url(""Images/Icons/black/user-plus.png"");")]
    class PageDarkMyAccountActionButtonImageViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The ActionButton is found by id first, so a matching view outside that button is
            // rejected before any Page is looked at.
            view = FindParentById(view, "ActionButton");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast throws InvalidCastException unless the view is an ImageView, because
            // Matches tests only ancestors.
            var view = (Zebble.ImageView)untypedView;
            view.Css.BackgroundImagePath = @"Images/Icons/black/user-plus.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets the colour of text inside the action button under a "dark-mode" class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", ".dark-mode MyAccount #ActionButton TextView")]
    [CssBody(@"color: #3A1251;")]
    class DarkModeMyAccountActionButtonTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Same id, type and class chain as the icon rule, so both rules can pass for the same
            // view. Apply's cast then decides which view types this rule can style.
            view = FindParentById(view, "ActionButton");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast throws InvalidCastException for a non-TextView, which this Matches does not
            // rule out.
            var view = (Zebble.TextView)untypedView;
            view.Css.TextColor = ((Zebble.Color)"#3A1251")!;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state counterpart of the action button text rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "Page:dark MyAccount #ActionButton TextView")]
    [CssBody(@"color: #3A1251;")]
    class PageDarkMyAccountActionButtonTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = FindParentById(view, "ActionButton");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view is null) return false;

            // The search for a dark Page begins above the MyAccount found by the id-then-type
            // chain.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // A TextView is required here too. Any other view type makes the cast throw.
            var view = (Zebble.TextView)untypedView;
            view.Css.TextColor = ((Zebble.Color)"#3A1251")!;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives the modal's box a dark grey background and a one-pixel grey border under a "dark-mode"
    /// class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", ".dark-mode AddFriendModal .box")]
    [CssBody(@"background: #333333; border: 1px #595959;")]
    class DarkModeAddFriendModalBoxCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Only the modal type and the class are tested, so the view's own "box" class is not
            // checked in this method.
            view = FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view is null) return false;
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)"#333333")!;
            // This uses the Border constructor with a width and colour, unlike the Top-only
            // initializer used for the list rows above.
            view.Css.Border = new Zebble.Border(1, ((Zebble.Color)"#595959")!);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state counterpart of the modal box rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "Page:dark AddFriendModal .box")]
    [CssBody(@"background: #333333; border: 1px #595959;")]
    class PageDarkAddFriendModalBoxCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view is null) return false;

            // Climbs from the modal's parent, so the AddFriendModal itself is not tested as the
            // dark Page.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)"#333333")!;
            view.Css.Border = new Zebble.Border(1, ((Zebble.Color)"#595959")!);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives the header inside the modal's box a white background and dark text under a "dark-mode"
    /// class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:203", ".dark-mode AddFriendModal .box .header-box")]
    [CssBody(@"background: white; color: #333333;")]
    class DarkModeAddFriendModalBoxHeaderBoxCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The "box" class is searched first, so the header must sit inside a box, the box
            // inside the modal, and the modal below dark-mode.
            view = FindParentByCssClass(view, "box");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view is null) return false;
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // White comes from a named constant, not from a parsed hex string.
            view.Css.BackgroundColor = Zebble.Colors.White;
            view.Css.TextColor = ((Zebble.Color)"#333333")!;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state counterpart of the header-box rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:203", "Page:dark AddFriendModal .box .header-box")]
    [CssBody(@"background: white; color: #333333;")]
    class PageDarkAddFriendModalBoxHeaderBoxCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // This is the same box, then modal, chain as the class rule. Only the final dark test
            // differs.
            view = FindParentByCssClass(view, "box");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view is null) return false;

            // The search for a dark Page starts above the modal found through the box.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = Zebble.Colors.White;
            view.Css.TextColor = ((Zebble.Color)"#333333")!;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Swaps the upload icon inside a modal button to the white share image under a "dark-mode"
    /// class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", ".dark-mode AddFriendModal .button .icon-upload")]
    [CssBody(@"background-image: url(""Images/Icons/white/share.png"");")]
    class DarkModeAddFriendModalButtonIconUploadCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The intermediate ancestor must carry the "button" class. This chain is the same as
            // in the copy-icon and AddFriendButton rules, so those rules pass or fail together for
            // any given view.
            view = FindParentByCssClass(view, "button");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view is null) return false;
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Only the image path changes. The size and position of the icon come from elsewhere.
            view.Css.BackgroundImagePath = @"Images/Icons/white/share.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state counterpart of the upload icon rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "Page:dark AddFriendModal .button .icon-upload")]
    [CssBody(@"background-image: url(""Images/Icons/white/share.png"");")]
    class PageDarkAddFriendModalButtonIconUploadCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = FindParentByCssClass(view, "button");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view is null) return false;

            // The walk runs up from the modal's parent until it finds a dark Page or passes the
            // root.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = @"Images/Icons/white/share.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Swaps the copy icon inside a modal button to the white files image under a "dark-mode"
    /// class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", ".dark-mode AddFriendModal .button .icon-copy")]
    [CssBody(@"background-image: url(""Images/Icons/white/files.png"");")]
    class DarkModeAddFriendModalButtonIconCopyCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The view's own "icon-copy" class is not tested, only the button, modal and dark-mode
            // ancestors.
            view = FindParentByCssClass(view, "button");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view is null) return false;
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = @"Images/Icons/white/files.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state counterpart of the copy icon rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "Page:dark AddFriendModal .button .icon-copy")]
    [CssBody(@"background-image: url(""Images/Icons/white/files.png"");")]
    class PageDarkAddFriendModalButtonIconCopyCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = FindParentByCssClass(view, "button");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view is null) return false;

            // Same Page-state search, starting just above the AddFriendModal.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = @"Images/Icons/white/files.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives near-black text to the add-friend button inside a modal button under a "dark-mode"
    /// class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:205", ".dark-mode AddFriendModal .button #AddFriendButton")]
    [CssBody(@"color: #191919;")]
    class DarkModeAddFriendModalButtonAddFriendButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The view's "AddFriendButton" id is not checked here, only its ancestors.
            view = FindParentByCssClass(view, "button");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view is null) return false;
            view = FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The colour is written through the base View's Css, so any matched view type is
            // accepted without a cast.
            view.Css.TextColor = ((Zebble.Color)"#191919")!;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page-state counterpart of the AddFriendButton text rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:205", "Page:dark AddFriendModal .button #AddFriendButton")]
    [CssBody(@"color: #191919;")]
    class PageDarkAddFriendModalButtonAddFriendButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = FindParentByCssClass(view, "button");
            if (view is null) return false;
            view = FindParentByType<global::UI.Pages.AddFriendModal>(view);
            if (view is null) return false;

            // The climb starts at the modal's parent and returns false when it runs past the root
            // with no dark Page.
            view = view.parent;
            while (true)
            {
                if (view is null) return false;
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = ((Zebble.Color)"#191919")!;
            return Task.CompletedTask;
        }
    }
}
