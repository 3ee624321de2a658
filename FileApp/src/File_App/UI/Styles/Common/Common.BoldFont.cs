/*
 * Defines one CSS rule class per selector, and every class applies the same body: the Poppins
 * SemiBold font string and the bold weight. Each class pairs a Matches test with an Apply step.
 * Matches decides from the view's type, classes, pseudo-state or ancestors whether the rule
 * applies. Apply writes the font name and Bold flag onto the view's Css settings. In Matches, each
 * step replaces the local view variable with the ancestor it found, so the next check starts from
 * there, and a null at any step ends the test with false.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using UI.Modules;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Rule for the .font-bold selector. Matches accepts any view passed to it without inspecting
    /// it.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", ".font-bold")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class FontBoldCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        /// <summary>
        /// Writes the same font string that appears in CssBody, so the attribute and this body must
        /// be edited together to stay in agreement.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            // No awaited work happens here, so an already completed task satisfies the
            // Task-returning signature.
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for TextView.Remindertitle. Both the type and the class are required on the view
    /// itself, with no ancestor condition.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "TextView.Remindertitle")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class TextViewRemindertitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Either failing check rejects the view. For example, a TextView without the
            // Remindertitle class returns false, and so does a Button that has the class.
            if (!(view is Zebble.TextView) || !HasClass(view, "Remindertitle"))
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast relies on Matches having accepted only TextViews. Called on any other view
            // type, it throws InvalidCastException.
            var view = (Zebble.TextView)untypedView;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for TextView.title. It has the same shape as the Remindertitle rule but is keyed on the
    /// lowercase 'title' class, passed exactly as written in the selector.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "TextView.title")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class TextViewTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is Zebble.TextView) || !HasClass(view, "title"))
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // This cast holds for every view that passed Matches, since Matches required a
            // Zebble.TextView.
            var view = (Zebble.TextView)untypedView;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for .bold. It behaves like the .font-bold rule: Matches returns true for any view, and
    /// Apply sets the same two font values.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", ".bold")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class BoldCssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for the child selector Dialog &gt; #Title. Only the immediate parent is inspected, not
    /// further ancestors.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Dialog > #Title")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class DialogTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Reassigning the parameter means the type test below runs on the parent, not on the
            // view being styled. For example, a view nested two levels inside a Dialog has a
            // non-Dialog parent and is rejected.
            view = view.parent;
            // A view with no parent cannot satisfy a child combinator, so it is rejected before
            // the type test.
            if (view == null) return false;
            if (!(view is Zebble.Dialog)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same direct-parent test as the Dialog rule, except that the parent must be a NavigationBar.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "NavigationBar > #Title")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class NavigationBarTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            if (view == null) return false;
            if (!(view is Zebble.NavigationBar)) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for active TextViews inside a container with class items, inside a
    /// SelectableContextMenu, inside a ContextMenuBackdrop. The descendant parts are checked
    /// innermost first.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "ContextMenuBackdrop SelectableContextMenu .items TextView:active")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class ContextMenuBackdropSelectableContextMenuItemsTextViewActive_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view's own conditions are tested before any ancestor walk, so most views are
            // rejected without searching. The pseudo-state string must contain 'active' as a whole
            // word.
            if (!(view is Zebble.TextView) || !(view.PseudoCssState.ContainsWholeWord("active", true))) return false;
            // From here on, view holds the items container, so the menu search continues from that
            // container rather than from the TextView. This keeps the nesting order of the
            // selector.
            view = CssEngine.FindParentByCssClass(view, "items");
            if (view == null) return false;
            // The unqualified SelectableContextMenu and ContextMenuBackdrop names resolve through
            // this file's using directives, unlike the Zebble-prefixed types elsewhere.
            view = CssEngine.FindParentByType<SelectableContextMenu>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<ContextMenuBackdrop>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (Zebble.TextView)untypedView;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for ListView ListViewItem .title. Matches requires a ListViewItem ancestor that itself
    /// has a ListView ancestor, which is the selector read right to left.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "ListView ListViewItem .title")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class ListViewListViewItemTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each null check stops the walk as soon as one ancestor is missing, so the following
            // search never receives null.
            view = CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same ancestor chain as the list .title rule. The two classes differ only in the selector
    /// attribute they carry.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "ListView ListViewItem .primary")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class ListViewListViewItemPrimary_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.ListViewItem>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.ListView>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for .form-field-header. Matches returns true for any view, as in the .font-bold and
    /// .bold rules.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", ".form-field-header")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class FormFieldHeader_1CssRule : CssRule
    {
        public override bool Matches(View view) => true;

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for skip-button TextViews under a NavigationBar that is itself under a NavBarPage.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "NavBarPage NavigationBar TextView.skip-button")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class NavBarPageNavigationBarTextViewSkipButton_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view's class and type are checked first, and ancestors are searched only after
            // both pass.
            if (!(view is Zebble.TextView) || !HasClass(view, "skip-button")) return false;
            view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.NavBarPage>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // This cast holds because Matches required a Zebble.TextView.
            var view = (Zebble.TextView)untypedView;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for #Title inside an AlertDialog inside a PopUp. Matches checks only the two ancestors.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "PopUp AlertDialog #Title")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class PopUpAlertDialogTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The AlertDialog is found first, and the PopUp is then searched from that dialog, so
            // the PopUp must enclose the dialog.
            view = CssEngine.FindParentByType<Zebble.AlertDialog>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.PopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same chain as the AlertDialog title rule, with the nested TimePicker.Dialog type in place of
    /// AlertDialog. The selector spells that type TimePicker-Dialog.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "PopUp TimePicker-Dialog #Title")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class PopUpTimePickerDialogTitle_2CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.TimePicker.Dialog>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.PopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for Buttons inside #ButtonsRow inside an AlertDialog inside a PopUp. Three ancestor
    /// searches run, innermost first.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "PopUp AlertDialog #ButtonsRow Button")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class PopUpAlertDialogButtonsRowButton_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The id search uses the exact string ButtonsRow, so a container with any other id is
            // not found and the rule fails.
            view = CssEngine.FindParentById(view, "ButtonsRow");
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.AlertDialog>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.PopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Precondition: the view is a Zebble.Button, because the Matches checks above concern
            // only ancestors. Any other type makes this cast throw InvalidCastException.
            var view = (Zebble.Button)untypedView;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same three-step walk as the AlertDialog button rule, with TimePicker.Dialog as the middle
    /// ancestor.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "PopUp TimePicker-Dialog #ButtonsRow Button")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class PopUpTimePickerDialogButtonsRowButton_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ButtonsRow");
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.TimePicker.Dialog>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.PopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // As in the AlertDialog button rule, the cast requires the view to be a Zebble.Button.
            var view = (Zebble.Button)untypedView;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for #Title in a Prompt inside a PopUp. The Prompt is found first and the PopUp is
    /// searched from it.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "PopUp Prompt #Title")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class PopUpPromptTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.Prompt>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.PopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for Buttons in #ButtonsRow of a Prompt inside a PopUp. The walk order is ButtonsRow,
    /// then Prompt, then PopUp.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "PopUp Prompt #ButtonsRow Button")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class PopUpPromptButtonsRowButton_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ButtonsRow");
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.Prompt>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.PopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast requires a Zebble.Button, as in the other ButtonsRow rules.
            var view = (Zebble.Button)untypedView;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for a PrimaryButton anywhere under a Page. Matches requires only a Page ancestor.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Page PrimaryButton")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class PagePrimaryButton_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.Page>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast requires the view to be a Zebble.PrimaryButton; any other type throws
            // InvalidCastException.
            var view = (Zebble.PrimaryButton)untypedView;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Like the PrimaryButton rule, but Apply casts to UpgradeButton, which resolves through the
    /// usings rather than a Zebble prefix.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Page UpgradeButton")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class PageUpgradeButton_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.Page>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (UpgradeButton)untypedView;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for #Description under any Page. Matches needs only a Page ancestor.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Page #Description")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class PageDescription_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.Page>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for #Title in a title-stack container inside the Definition page. The class search runs
    /// before the page search, so the page must enclose the container.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Definition .title-stack #Title")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class DefinitionTitleStackTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, "title-stack");
            if (view == null) return false;
            // The global:: prefix binds UI.Pages to the root UI namespace. Inside
            // File_App.UI.Styles.Common, a bare UI.Pages would be looked up in File_App.UI first.
            view = CssEngine.FindParentByType<global::UI.Pages.Definition>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for .section-header under the Definition page. Only the page ancestor is checked.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Definition .section-header")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class DefinitionSectionHeader_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Definition>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for #Caption under CardOptions. Only that ancestor is checked.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "CardOptions #Caption")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class CardOptionsCaption_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.CardOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for #RankTxt under a DiscoverKnowledgeMapSlide inside #Body inside #BodyScroller inside
    /// the Discover page. Four ancestor searches run, innermost first.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Discover #BodyScroller #Body DiscoverKnowledgeMapSlide #RankTxt")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class DiscoverBodyScrollerBodyDiscoverKnowledgeMapSlideRankTxt_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.DiscoverKnowledgeMapSlide>(view);
            if (view == null) return false;
            // The id searches start from the slide, so #Body must enclose the slide and
            // #BodyScroller must enclose #Body.
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view == null) return false;
            // The global:: prefix binds to the root UI namespace rather than File_App.UI.
            view = CssEngine.FindParentByType<global::UI.Pages.Discover>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for #EmptyTemplateTitle inside a SearchModule. Only that ancestor is checked.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "SearchModule #EmptyTemplateTitle")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class SearchModuleEmptyTemplateTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SearchModule>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for #txtEmail inside the Login page. Only the page ancestor is checked.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Login #txtEmail")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class LoginTxtEmail_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Login>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for #txtResendCode inside the Login page. Its Matches is identical to the txtEmail
    /// rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Login #txtResendCode")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class LoginTxtResendCode_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Login>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for num TextViews in a .button container inside WordListSummary.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "WordListSummary .button TextView.num")]
    [CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
    internal class WordListSummaryButtonTextViewNum_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view's own type and class are checked first. Then the .button container is
            // found, and WordListSummary is searched from that container.
            if (!(view is Zebble.TextView) || !HasClass(view, "num")) return false;
            view = CssEngine.FindParentByCssClass(view, "button");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.WordListSummary>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // This cast holds because Matches required a Zebble.TextView.
            var view = (Zebble.TextView)untypedView;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }
}
