/*
 * Styles the MyAccount page's ContentFrame and the ListView inside it, down to each ListViewItem,
 * its number label and a pro avatar. Each rule pairs a Matches test with an Apply step that writes
 * fixed values onto the view's Css. Matches first checks the view's own type, id or pseudo-state
 * where the selector names one. It then searches the ancestors in selector order from inner to
 * outer, reassigning the local view to each ancestor it finds so the next search starts there, and
 * a null at any step rejects the view. Apply casts to the expected Zebble type, sets the values
 * and returns an already completed task, so no work is deferred. The is-first-item, is-last-item
 * and separated rules add corner radii or a top border on top of what the base ListViewItem rule
 * sets.
 */
using Olive; using System; using System.Collections.Generic; using System.Linq; using System.Text; using System.Threading.Tasks; using UI; using Zebble; using Zebble.Services; using static Zebble.__Css;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// MyAccount " ContentFrame"
    /// </summary>
    
    /// <summary>
    /// Target: Menu.scss:130
    /// Original source:
    /// 
    /// MyAccount {
    ///     ContentFrame {
    ///         margin: 0 15px;
    ///         padding: 10px;
    /// 
    /// 		ListView {
    /// 			margin: 0;
    /// 			Stack#Content {
    /// 				ClipChildren: false;
    /// 			}
    /// 			ListViewItem {
    /// 				height: content;
    /// 				padding: 10px 5px;
    /// 				border: 0;
    /// 				& :is-first-item{
    /// 					border-top-left-radius: 10px;
    /// 					border-top-right-radius: 10px;
    /// 				}
    /// 				& :is-last-item{
    /// 					border-bottom-left-radius: 10px;
    /// 					border-bottom-right-radius: 10px;
    /// 				}
    /// 				& :separated{
    /// 					border-top:1px #D9DDED;
    /// 				}
    /// 				.number{
    /// 					font-size: 17px;
    /// 					font-family: 'Poppins-SemiBold.otf#Poppins';
    /// 					text-align: center;
    /// 					width: 30px;
    /// 					margin-top: 10px;
    /// 					margin-right: 5px;
    /// 				}
    /// 				#FriendAvatar.pro{
    /// 					border-color: #641C93;
    /// 				}
    /// 			}
    /// 		}
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:130", @"MyAccount ContentFrame")]
    [CssBody("margin: 0 15px; padding: 10px;")]
    internal class MyAccountContentFrame_1CssRule : CssRule
    {
        /// <summary>
        /// True only when a MyAccount page is found above the view; the view's own type is not
        /// tested here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// The cast below requires a ContentFrame; any other view type throws InvalidCastException.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.ContentFrame)untypedView;
            view.Css.Padding(all: 10);
            // The named arguments split the margin: left and right get 15, top and bottom get 0,
            // which matches the "margin: 0 15px" shorthand in CssBody.
            view.Css.Margin(horizontal: 15, vertical: 0);
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// MyAccount " ContentFrame ListView"
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:143", @"MyAccount ContentFrame ListView")]
    [CssBody("margin: 0;")]
    internal class MyAccountContentFrameListViewCssRule : CssRule
    {
        /// <summary>
        /// The ListView must sit inside a ContentFrame, and that ContentFrame must sit inside a
        /// MyAccount page.
        /// </summary>
        public override bool Matches(View view)
        {
            // The ContentFrame search starts from the view itself, and the MyAccount search then
            // starts from the ContentFrame it found, so the two must be nested in that order.
            view = CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// Clears every side of the ListView's margin, so the list lines up with the ContentFrame's
        /// 10px padding.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.ListView)untypedView;
            view.Css.Margin(all: 0);
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// MyAccount " ContentFrame ListView Stack#Content"
    /// </summary>
    
    /// <summary>
    /// Original source:
    /// 
    /// MyAccount {
    ///     ContentFrame {
    ///         ListView {
    ///             Stack#Content {
    ///                 ClipChildren: false;
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"", @"MyAccount ContentFrame ListView Stack#Content")]
    [CssBody("ClipChildren: calc(\"false\");")]
    internal class MyAccountContentFrameListViewStackContentCssRule : CssRule
    {
        /// <summary>
        /// Requires a Stack whose Id is exactly "Content", found below a ListView, which is below a
        /// ContentFrame, which is below MyAccount.
        /// </summary>
        public override bool Matches(View view)
        {
            // The cheap type and Id tests run before any ancestor search, so most views are
            // rejected without walking the tree.
            if (!(view is Zebble.Stack)) return false;
            if (view.Id != "Content") return false;
            view = CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// The cast is safe here because Matches has already confirmed the view is a Stack.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.Stack)untypedView;
            // Turning off clipping lets children such as the rounded list items draw past the
            // Stack's bounds instead of being cut at its edge.
            view.ClipChildren = false;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// MyAccount " ContentFrame ListView ListViewItem"
    /// </summary>
    
    /// <summary>
    /// Original source:
    /// 
    /// MyAccount {
    ///     ContentFrame {
    ///         ListView {
    ///             ListViewItem {
    ///                 height: content;
    ///                 padding: 10px 5px;
    ///                 border: 0;
    ///                 & :is-first-item{
    ///                     border-top-left-radius: 10px;
    ///                     border-top-right-radius: 10px;
    ///                 }
    ///                 & :is-last-item{
    ///                     border-bottom-left-radius: 10px;
    ///                     border-bottom-right-radius: 10px;
    ///                 }
    ///                 & :separated{
    ///                     border-top:1px #D9DDED;
    ///                 }
    ///                 .number{
    ///                     font-size: 17px;
    ///                     font-family: 'Poppins-SemiBold.otf#Poppins';
    ///                     text-align: center;
    ///                     width: 30px;
    ///                     margin-top: 10px;
    ///                     margin-right: 5px;
    ///                 }
    ///                 #FriendAvatar.pro{
    ///                     border-color: #641C93;
    ///                 }
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:130", @"MyAccount ContentFrame ListView ListViewItem")]
    [CssBody("height: calc(\"Content\"); padding: 10px 5px; border: 0;")]
    internal class MyAccountContentFrameListViewListViewItemCssRule : CssRule
    {
        /// <summary>
        /// Base rule for list items; the pseudo-state rules below add radii and a border to the
        /// same items.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// The cast requires a ListViewItem; any other view type throws InvalidCastException.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.ListViewItem)untypedView;
            // AutoStrategy sizes the item to its content, which is how height "Content" in CssBody
            // is carried out.
            view.Css.Height = new Length.AutoStrategy();
            // Top and bottom padding are 10 and left and right padding are 5, which matches the
            // "padding: 10px 5px" shorthand.
            view.Css.Padding(vertical: 10, horizontal: 5);
            // Assigning 0 replaces the whole Border value; the separated rule later assigns a new
            // Border object of its own.
            view.Css.Border = 0;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// MyAccount " ContentFrame ListView ListViewItem:is-first-item"
    /// </summary>
    
    /// <summary>
    /// Target: Menu.scss:149
    /// Original source:
    /// 
    /// MyAccount {
    ///     ContentFrame {
    ///         ListView {
    ///             ListViewItem {
    ///                 & :is-first-item{
    ///                     border-top-left-radius: 10px;
    ///                     border-top-right-radius: 10px;
    ///                 }
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:149", @"MyAccount ContentFrame ListView ListViewItem:is-first-item")]
    [CssBody("border-top-left-radius: 10px; border-top-right-radius: 10px;")]
    internal class MyAccountContentFrameListViewListViewItemIsFirstItemCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is Zebble.ListViewItem)) return false;
            // ContainsWholeWord matches the state as a separate word, so an item in a one-item
            // list that carries both is-first-item and is-last-item also passes the last-item rule
            // and gets all four corners rounded.
            if (!view.PseudoCssState.ContainsWholeWord("is-first-item")) return false;
            // Only after the item itself qualifies are the ListView, ContentFrame and MyAccount
            // ancestors looked up, in that order.
            view = CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// Sets only the two top corners and leaves the bottom radii to the is-last-item rule.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.ListViewItem)untypedView;
            view.Css.BorderRadius.TopLeft = 10;
            view.Css.BorderRadius.TopRight = 10;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// MyAccount " ContentFrame ListView ListViewItem:is-last-item"
    /// </summary>
    
    /// <summary>
    /// Original source:
    /// 
    /// MyAccount {
    ///     ContentFrame {
    ///         ListView {
    ///             ListViewItem {
    ///                 & :is-last-item{
    ///                     border-bottom-left-radius: 10px;
    ///                     border-bottom-right-radius: 10px;
    ///                 }
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"", @"MyAccount ContentFrame ListView ListViewItem:is-last-item")]
    [CssBody("border-bottom-left-radius: 10px; border-bottom-right-radius: 10px;")]
    internal class MyAccountContentFrameListViewListViewItemIsLastItemCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is Zebble.ListViewItem)) return false;
            // The same whole-word test as the first-item rule, using the is-last-item state.
            if (!view.PseudoCssState.ContainsWholeWord("is-last-item")) return false;
            view = CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// Sets only the bottom corners, so a list's first and last items together give the list a
        /// rounded outline.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.ListViewItem)untypedView;
            view.Css.BorderRadius.BottomLeft = 10;
            view.Css.BorderRadius.BottomRight = 10;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// MyAccount " ContentFrame ListView ListViewItem:separated"
    /// </summary>
    
    /// <summary>
    /// Target: Menu.scss:130
    /// Original source:
    /// 
    /// MyAccount {
    ///     ContentFrame {
    ///         ListView {
    ///             ListViewItem {
    ///                 & :separated{
    ///                     border-top:1px #D9DDED;
    ///                 }
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:130", @"MyAccount ContentFrame ListView ListViewItem:separated")]
    [CssBody("border-top: 1px #D9DDED;")]
    internal class MyAccountContentFrameListViewListViewItemSeparatedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is Zebble.ListViewItem)) return false;
            // Only items flagged with the separated pseudo-state get the divider line.
            if (!view.PseudoCssState.ContainsWholeWord("separated")) return false;
            view = CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// The cast requires a ListViewItem, which Matches has already confirmed.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.ListViewItem)untypedView;
            // A new Border replaces the whole object: only Top is given a width of 1, so the other
            // sides take the Border type's defaults and the item shows one 1px #D9DDED line along
            // its top.
            view.Css.Border = new Border { Top = 1, Color = (Color)"#D9DDED" };
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// MyAccount " ContentFrame ListView ListViewItem .number"
    /// </summary>
    
    /// <summary>
    /// Target: Menu.scss:151
    /// Original source:
    /// 
    /// MyAccount {
    ///     ContentFrame {
    ///         ListView {
    ///             ListViewItem {
    ///                 .number{
    ///                     font-size: 17px;
    ///                     font-family: 'Poppins-SemiBold.otf#Poppins';
    ///                     text-align: center;
    ///                     width: 30px;
    ///                     margin-top: 10px;
    ///                     margin-right: 5px;
    ///                 }
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:151", @"MyAccount ContentFrame ListView ListViewItem .number")]
    [CssBody("font-size: 17px; font-family: \"Poppins-SemiBold.otf#Poppins\"; text-align: center; width: 30px; margin-top: 10px; margin-right: 5px;")]
    internal class MyAccountContentFrameListViewListViewItemNumberCssRule : CssRule
    {
        /// <summary>
        /// The view's own type and class are not checked; only the chain ListViewItem, ListView,
        /// ContentFrame, MyAccount above it is searched.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// Works on the untyped View, so no cast is needed and any view type can be styled.
        /// </summary>
        public override Task Apply(View view)
        {
            // A fixed width of 30 keeps numbers of different lengths in a column of the same size.
            view.Css.Width = 30;
            view.Css.Font.Size = 17;
            // The font name joins the font file name and the family after '#', exactly as written
            // in CssBody.
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Margin.Top = 10;
            view.Css.Margin.Right = 5;
            // Alignment.Middle centres the text within the 30px width.
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// MyAccount " ContentFrame ListView ListViewItem #FriendAvatar.pro"
    /// </summary>
    
    /// <summary>
    /// Target: Menu.scss:151
    /// Original source:
    /// 
    /// MyAccount {
    ///     ContentFrame {
    ///         ListView {
    ///             ListViewItem {
    ///                 #FriendAvatar.pro{
    ///                     border-color: #641C93;
    ///                 }
    ///             }
    ///         }
    ///     }
    /// }
    /// </summary>
    [EscapeGCop(@"Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:151", @"MyAccount ContentFrame ListView ListViewItem #FriendAvatar.pro")]
    [CssBody("border-color: #641C93;")]
    internal class MyAccountContentFrameListViewListViewItemFriendAvatarProCssRule : CssRule
    {
        /// <summary>
        /// The avatar must have Id "FriendAvatar" and the class "pro", and must sit under a
        /// ListViewItem inside the MyAccount list.
        /// </summary>
        public override bool Matches(View view)
        {
            if (view.Id != "FriendAvatar") return false;
            // The class test comes before the ancestor searches, so avatars without "pro" are
            // rejected without walking the tree.
            if (!HasClass(view, "pro")) return false;
            view = CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ContentFrame>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// Changes only Border.Color on the existing Border object, so border widths come from
        /// whatever else styles the avatar; with zero widths the colour does not show.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Border.Color = (Color)"#641C93";
            return Task.CompletedTask;
        }
    }
}
