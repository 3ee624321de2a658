/*
 * Defines style rules for the language-selection pop-up, a words-count header module and the
 * feedback and support-options pages. Each class pairs a selector and CSS body, given in its
 * attributes, with code that carries them out. Matches walks up the view's ancestors from the
 * innermost selector part outward, starting each lookup from the ancestor the previous one found,
 * and returns false at the first level that is missing. Apply then writes the declarations onto
 * the view's Css settings and finishes synchronously with a completed task. The rules share no
 * state, and every FeedbackPage rule except the .fieldset one has a SupportOptionsPage twin with
 * the same body.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Styles the pop-up's .container box as a white card: a fixed 250-pixel height, 85 percent
    /// width, 10-pixel padding on every side and 8-pixel rounded corners.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:56", "SelectLanguagePopUp .container")]
    [CssBody("background-color: white; border-radius: 8px; width: 85%; padding: 10px; height: 250px;")]
    
    [EscapeGCop("Auto-generated")]
    class SelectLanguagePopUpContainerCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // The only requirement is a SelectLanguagePopUp somewhere above the view. Z_View is
            // reused to hold the ancestor that was found, so after this line it no longer refers
            // to the view being styled.
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SelectLanguagePopUp>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(View Z_View)
        {
            Z_View.Css.Height = 250;
            // 85.Percent() gives a percentage length rather than 85 pixels, so the card's width
            // follows its parent's width.
            Z_View.Css.Width = 85.Percent();
            // Padding(10) sets all four sides, the counterpart of the single-value shorthand
            // padding: 10px.
            Z_View.Css.Padding(10);
            Z_View.Css.BackgroundColor = Colors.White;
            Z_View.Css.BorderRadius = 8;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Styles the search box inside the pop-up's container: 12-pixel text in a white field with a
    /// one-pixel #BAC3DA border, 6-pixel corners and a 10-pixel gap below.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:56", "SelectLanguagePopUp .container #SearchBox")]
    [CssBody("padding: 10px; font-size: 12px; background-color: white; border: 1px solid #BAC3DA; border-radius: 6px; margin-bottom: 10px;")]
    
    [EscapeGCop("Auto-generated")]
    class SelectLanguagePopUpContainerSearchBoxCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // The lookups run innermost first. The nearest .container ancestor is found, and then
            // a SelectLanguagePopUp is looked for above that container. If a container is found
            // but no pop-up sits above it, the second lookup yields null and the rule does not
            // apply.
            Z_View = CssEngine.FindParentByCssClass(Z_View, "container");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SelectLanguagePopUp>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Font.Size = 12;
            Z_View.Css.Padding(10);
            Z_View.Css.Margin.Bottom = 10;
            Z_View.Css.BackgroundColor = Colors.White;
            // The border shorthand becomes one Border object, built from a width of 1 and a colour
            // parsed from CSS hex notation.
            Z_View.Css.Border = new Border(1, Color.Parse("#BAC3DA"));
            Z_View.Css.BorderRadius = 6;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives a ScrollView inside the pop-up's container a fixed height of 280 pixels.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:56", "SelectLanguagePopUp .container ScrollView")]
    [CssBody("height: 280px;")]
    
    [EscapeGCop("Auto-generated")]
    class SelectLanguagePopUpContainerScrollViewCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            Z_View = CssEngine.FindParentByCssClass(Z_View, "container");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SelectLanguagePopUp>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View UntypedView)
        {
            // Apply relies on receiving a ScrollView. The as cast yields null for any other view
            // type, and the property access on the next line would then throw.
            var Z_View = UntypedView as ScrollView;
            Z_View.Css.Height = 280;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Styles the rows of the language list: a fixed 40-pixel height, with padding, margin and
    /// border all cleared.
    /// </summary>
    [CssSelector("", "SelectLanguagePopUp .container #LanguageListView .list-item")]
    [CssBody("border: 0; vertical-align: middle; height: 40px; margin: 0; padding: 0;")]
    
    [EscapeGCop("Auto-generated")]
    class SelectLanguagePopUpContainerLanguageListViewListItemCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // Three ancestor levels are chained, each searched above the one found before it:
            // LanguageListView by id, then a .container, then the pop-up. For example, a row whose
            // LanguageListView sits directly in the pop-up, with no .container between them, fails
            // at the second lookup.
            Z_View = CssEngine.FindParentById(Z_View, "LanguageListView");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByCssClass(Z_View, "container");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SelectLanguagePopUp>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Height = 40;
            Z_View.Css.Padding(0);
            Z_View.Css.Margin(0);
            // Assigning 0 clears the border, matching border: 0 in the CSS body.
            Z_View.Css.Border = 0;
            // vertical-align: middle from the CSS body is expressed through TextAlignment =
            // Alignment.Middle.
            Z_View.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives the row's #Content element white background and 6-pixel rounded corners.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "SelectLanguagePopUp .container #LanguageListView .list-item #Content")]
    [CssBody("border-radius: 6px; background-color: white;")]
    
    [EscapeGCop("Auto-generated")]
    class SelectLanguagePopUpContainerLanguageListViewListItemContentCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // The chain now has four levels, starting from the nearest .list-item ancestor and
            // ending at the pop-up.
            Z_View = CssEngine.FindParentByCssClass(Z_View, "list-item");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentById(Z_View, "LanguageListView");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByCssClass(Z_View, "container");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SelectLanguagePopUp>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.BorderRadius = 6;
            Z_View.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives a row's #Content a tinted background while it is in the active pseudo-state.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:57", "SelectLanguagePopUp .container #LanguageListView .list-item #Content:active")]
    [CssBody("background-color: #EFF2F8;")]
    
    [EscapeGCop("Auto-generated")]
    class SelectLanguagePopUpContainerLanguageListViewListItemContentActiveCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // This rule tests the view itself before walking its ancestors. Its Id must be exactly
            // Content, and its PseudoCssState must contain active as a whole word. Views that fail
            // either test return false without any ancestor lookups.
            if (Z_View.Id != "Content" || !Z_View.PseudoCssState.ContainsWholeWord("active", true)) return false;
            Z_View = CssEngine.FindParentByCssClass(Z_View, "list-item");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentById(Z_View, "LanguageListView");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByCssClass(Z_View, "container");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SelectLanguagePopUp>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.BackgroundColor = Color.Parse("#EFF2F8");
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Styles the icon in each language row: a 25 by 25 image with a 3-pixel margin, drawn at
    /// reduced opacity.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:57", "SelectLanguagePopUp .container #LanguageListView .list-item #Content ImageView")]
    [CssBody("margin: 3px; vertical-align: middle; width: 25px; height: 25px; background-image: url(\"Images/Icons/black/language.png\"); opacity: 0.6;")]
    
    [EscapeGCop("Auto-generated")]
    class SelectLanguagePopUpContainerLanguageListViewListItemContentImageViewCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // Five levels are chained: the nearest ancestor with id Content, then .list-item,
            // LanguageListView, .container and finally the pop-up, each found above the previous
            // one.
            Z_View = CssEngine.FindParentById(Z_View, "Content");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByCssClass(Z_View, "list-item");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentById(Z_View, "LanguageListView");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByCssClass(Z_View, "container");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SelectLanguagePopUp>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View UntypedView)
        {
            // The as cast expects an ImageView. Any other type yields null, and setting Css on the
            // next line would then throw.
            var Z_View = UntypedView as ImageView;
            Z_View.Css.Height = 25;
            Z_View.Css.Width = 25;
            Z_View.Css.Margin(3);
            Z_View.Css.TextAlignment = Alignment.Middle;
            // Opacity is a float between 0 and 1, so 0.6F draws the icon at 60 percent.
            Z_View.Css.Opacity = 0.6F;
            // The icon is supplied as the view's background image path, mirroring
            // background-image: url(...) in the CSS body.
            Z_View.Css.BackgroundImagePath = "Images/Icons/black/language.png";
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Styles the .primary text in each language row: 12-pixel light Poppins, 7-pixel padding, no
    /// margin and left-aligned.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:57", "SelectLanguagePopUp .container #LanguageListView .list-item #Content .primary")]
    [CssBody("vertical-align: middle; text-align: left; font-size: 12px; padding: 7px; font-family: \"Poppins-Light.otf#Poppins\"; margin: 0;")]
    
    [EscapeGCop("Auto-generated")]
    class SelectLanguagePopUpContainerLanguageListViewListItemContentPrimaryCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // The chain is the same five-level walk as the icon rule: Content, .list-item,
            // LanguageListView, .container, then the pop-up.
            Z_View = CssEngine.FindParentById(Z_View, "Content");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByCssClass(Z_View, "list-item");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentById(Z_View, "LanguageListView");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByCssClass(Z_View, "container");
            if (Z_View == null) return false;
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SelectLanguagePopUp>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Font.Size = 12;
            // The font name keeps the CSS body's file#family form, with the font file first and
            // the family name after the hash.
            Z_View.Css.Font.Name = "Poppins-Light.otf#Poppins";
            Z_View.Css.Padding(7);
            Z_View.Css.Margin(0);
            // text-align: left becomes Alignment.Left on TextAlignment, the same property that
            // carries vertical-align: middle in the other rules.
            Z_View.Css.TextAlignment = Alignment.Left;
            Z_View.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives a PrimaryButton in the pop-up 85 percent width and a 40-pixel top margin.
    /// </summary>
    [CssSelector("", "SelectLanguagePopUp PrimaryButton")]
    [CssBody("width: 85%; margin-top: 40px;")]
    
    [EscapeGCop("Auto-generated")]
    class SelectLanguagePopUpPrimaryButtonCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // Any view with a SelectLanguagePopUp ancestor passes. The PrimaryButton type is
            // relied on only by the cast in Apply.
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SelectLanguagePopUp>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View UntypedView)
        {
            // The as cast yields null for anything that is not a PrimaryButton, and the next line
            // would then throw.
            var Z_View = UntypedView as PrimaryButton;
            Z_View.Css.Width = 85.Percent();
            Z_View.Css.Margin.Top = 40;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives .TextPrimary text inside a WordsCountHeader module 20-pixel size, the colour #641C93
    /// and centred alignment.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "WordsCountHeader .TextPrimary")]
    [CssBody("font-size: 20px; color: #641C93; text-align: center;")]
    
    [EscapeGCop("Auto-generated")]
    class WordsCountHeaderTextPrimaryCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // The only requirement is a WordsCountHeader ancestor, the same test the .CountText
            // rule below uses.
            Z_View = CssEngine.FindParentByType<global::UI.Modules.WordsCountHeader>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Font.Size = 20;
            Z_View.Css.TextColor = Color.Parse("#641C93");
            // text-align: center is expressed as Alignment.Middle.
            Z_View.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives .CountText the same colour and centring as .TextPrimary, but with larger 30-pixel
    /// text.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:59", "WordsCountHeader .CountText")]
    [CssBody("font-size: 30px; color: #641C93; text-align: center;")]
    
    [EscapeGCop("Auto-generated")]
    class WordsCountHeaderCountTextCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            Z_View = CssEngine.FindParentByType<global::UI.Modules.WordsCountHeader>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Font.Size = 30;
            Z_View.Css.TextColor = Color.Parse("#641C93");
            Z_View.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
    [CssSelector("App.UI/Styles/Templates/Menu.scss:59", "FeedbackPage TextView.title")]
    [CssBody("padding-bottom: 0; margin-top: 20px; font-size: 16px;")]
    
    [EscapeGCop("Auto-generated")]
    class FeedbackPageTextViewTitleCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // The view itself must be a TextView carrying the title class, and only then is the
            // FeedbackPage ancestor looked up. Because of this check, any view that passes this
            // method casts successfully to TextView in Apply.
            if (Z_View is not TextView || !HasClass(Z_View, "title")) return false;
            Z_View = CssEngine.FindParentByType<global::UI.Pages.FeedbackPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View UntypedView)
        {
            var Z_View = UntypedView as TextView;
            Z_View.Css.Font.Size = 16;
            // Only the bottom padding and the top margin are assigned; the other sides are left
            // untouched.
            Z_View.Css.Padding.Bottom = 0;
            Z_View.Css.Margin.Top = 20;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Applies the same title styling as the FeedbackPage rule above, but requires a
    /// SupportOptionsPage ancestor.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:59", "SupportOptionsPage TextView.title")]
    [CssBody("padding-bottom: 0; margin-top: 20px; font-size: 16px;")]
    
    [EscapeGCop("Auto-generated")]
    class SupportOptionsPageTextViewTitleCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // Applies the same self-test as the FeedbackPage twin: the view must be a TextView
            // with the title class before the page ancestor is looked up.
            if (Z_View is not TextView || !HasClass(Z_View, "title")) return false;
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SupportOptionsPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View UntypedView)
        {
            var Z_View = UntypedView as TextView;
            Z_View.Css.Font.Size = 16;
            Z_View.Css.Padding.Bottom = 0;
            Z_View.Css.Margin.Top = 20;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Makes the FeedbackPage's #Header a full-width band 120 pixels high, with centred text and a
    /// centred background image.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:59", "FeedbackPage #Header")]
    [CssBody("height: 120px; width: 100%; text-align: center; background-position: center;")]
    
    [EscapeGCop("Auto-generated")]
    class FeedbackPageHeaderCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            Z_View = CssEngine.FindParentByType<global::UI.Pages.FeedbackPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Height = 120;
            Z_View.Css.Width = 100.Percent();
            Z_View.Css.TextAlignment = Alignment.Middle;
            // background-position: center maps to BackgroundImageAlignment, which is separate from
            // the TextAlignment set for text-align: center.
            Z_View.Css.BackgroundImageAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Applies the same header styling as the FeedbackPage rule above, with a SupportOptionsPage
    /// ancestor required instead.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:59", "SupportOptionsPage #Header")]
    [CssBody("height: 120px; width: 100%; text-align: center; background-position: center;")]
    
    [EscapeGCop("Auto-generated")]
    class SupportOptionsPageHeaderCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SupportOptionsPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Height = 120;
            Z_View.Css.Width = 100.Percent();
            Z_View.Css.TextAlignment = Alignment.Middle;
            Z_View.Css.BackgroundImageAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Gives the page's #TitleText 17-pixel centred text with 20-pixel margins above and below.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:59", "FeedbackPage #TitleText")]
    [CssBody("margin-top: 20px; font-size: 17px; margin-bottom: 20px; text-align: center;")]
    
    [EscapeGCop("Auto-generated")]
    class FeedbackPageTitleTextCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            Z_View = CssEngine.FindParentByType<global::UI.Pages.FeedbackPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Font.Size = 17;
            Z_View.Css.Margin.Top = 20;
            Z_View.Css.Margin.Bottom = 20;
            Z_View.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Applies the same title-text styling as the FeedbackPage rule, scoped to SupportOptionsPage.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:59", "SupportOptionsPage #TitleText")]
    [CssBody("margin-top: 20px; font-size: 17px; margin-bottom: 20px; text-align: center;")]
    
    [EscapeGCop("Auto-generated")]
    class SupportOptionsPageTitleTextCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SupportOptionsPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Font.Size = 17;
            Z_View.Css.Margin.Top = 20;
            Z_View.Css.Margin.Bottom = 20;
            Z_View.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Styles text inputs on FeedbackPage: black text on a white field, with 20-pixel padding and a
    /// 5-pixel vertical margin.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:59", "FeedbackPage TextInput")]
    [CssBody("color: #000; background: white; padding: 20px; margin: 5px 0;")]
    
    [EscapeGCop("Auto-generated")]
    class FeedbackPageTextInputCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            Z_View = CssEngine.FindParentByType<global::UI.Pages.FeedbackPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View UntypedView)
        {
            // Apply expects a TextInput. The as cast gives null for other types, and the Css
            // access would then throw.
            var Z_View = UntypedView as TextInput;
            Z_View.Css.Padding(20);
            // CSS margin: 5px 0 means 5 pixels top and bottom and 0 left and right. The named
            // arguments therefore pass vertical 5 and horizontal 0, so the two values cannot be
            // swapped by position.
            Z_View.Css.Margin(horizontal: 0, vertical: 5);
            Z_View.Css.TextColor = Color.Parse("#000");
            Z_View.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Applies the same text-input styling as the FeedbackPage rule, scoped to SupportOptionsPage.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:59", "SupportOptionsPage TextInput")]
    [CssBody("color: #000; background: white; padding: 20px; margin: 5px 0;")]
    
    [EscapeGCop("Auto-generated")]
    class SupportOptionsPageTextInputCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SupportOptionsPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View UntypedView)
        {
            // The same cast precondition holds here: only a TextInput avoids a null Z_View on the
            // following lines.
            var Z_View = UntypedView as TextInput;
            Z_View.Css.Padding(20);
            Z_View.Css.Margin(horizontal: 0, vertical: 5);
            Z_View.Css.TextColor = Color.Parse("#000");
            Z_View.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Adds a 20-pixel bottom margin to .field elements on FeedbackPage.
    /// </summary>
    [CssSelector("", "FeedbackPage .field")]
    [CssBody("margin-bottom: 20px;")]
    
    [EscapeGCop("Auto-generated")]
    class FeedbackPageFieldCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            Z_View = CssEngine.FindParentByType<global::UI.Pages.FeedbackPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Margin.Bottom = 20;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Applies the same .field spacing as the FeedbackPage rule, scoped to SupportOptionsPage.
    /// </summary>
    [CssSelector("", "SupportOptionsPage .field")]
    [CssBody("margin-bottom: 20px;")]
    
    [EscapeGCop("Auto-generated")]
    class SupportOptionsPageFieldCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            Z_View = CssEngine.FindParentByType<global::UI.Pages.SupportOptionsPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Margin.Bottom = 20;
            return Task.CompletedTask;
        }
    }
    /// <summary>
    /// Adds a 40-pixel top margin to .fieldset elements. This is the one FeedbackPage rule in the
    /// set with no SupportOptionsPage twin.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "FeedbackPage .fieldset")]
    [CssBody("margin-top: 40px;")]
    
    [EscapeGCop("Auto-generated")]
    class FeedbackPageFieldsetCssRule : CssRule
    {
        public override bool Matches(View Z_View)
        {
            // The only requirement is a FeedbackPage ancestor; no class or type is tested on the
            // view itself here.
            Z_View = CssEngine.FindParentByType<global::UI.Pages.FeedbackPage>(Z_View);
            if (Z_View == null) return false;
            return true;
        }
        public override Task Apply(Zebble.View Z_View)
        {
            Z_View.Css.Margin.Top = 40;
            return Task.CompletedTask;
        }
    }
}
