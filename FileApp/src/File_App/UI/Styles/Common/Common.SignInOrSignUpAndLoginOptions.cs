/*
 * Styles the body of two pages, SignInOrSignUp and LoginOptions, with one shared set of rules: a
 * title, a top image, light text, and sign-in buttons that hold an icon and a label. Every class
 * is a CssRule subclass. Its Matches walks up the view tree through CssEngine lookups, and its
 * Apply writes the declarations from its CssBody attribute onto the view's Css. Rules come in
 * pairs with identical Apply bodies, one scoped to each page type, so a style change must be made
 * in both classes of a pair or the two pages drift apart. Matches tests only ancestors: no Matches
 * here checks the view's own class, id or type, which is the last part of each selector.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;
    using global::UI.Pages;

    /// <summary>
    /// The CssSelector attribute records the SCSS source location and the selector this class
    /// implements, and CssBody holds the declarations that Apply turns into code; keep both
    /// attributes and Apply in step when editing.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:9", "SignInOrSignUp #Body .title")]
    [CssBody("margin: 0 50px;")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyTitleCssRule : CssRule
    {
        /// <summary>
        /// Returns true only when the view has an ancestor with id Body and that Body has a
        /// SignInOrSignUp ancestor; the .title part of the selector is not tested here.
        /// </summary>
        public override bool Matches(View view)
        {
            // The `is not { }` pattern turns a null lookup result into an early false, so a view
            // outside any Body never matches.
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            // The page type is searched from the Body view, not from the original view, which
            // mirrors the selector's descendant order: SignInOrSignUp must sit above Body.
            if (CssEngine.FindParentByType<SignInOrSignUp>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // CSS "margin: 0 50px" lists the vertical value first and the horizontal second, so
            // this gives 50 on left and right and 0 on top and bottom.
            view.Css.Margin(horizontal: 50f, vertical: 0f);
            // Apply does all its work synchronously and returns an already completed task, so
            // awaiting it adds no delay.
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same selector tail and body as the SignInOrSignUp title rule; only the page type differs, so
    /// edit both together.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:9", "LoginOptions #Body .title")]
    [CssBody("margin: 0 50px;")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyTitleCssRule : CssRule
    {
        /// <summary>
        /// Matches when the view is under a Body that is itself under a LoginOptions page.
        /// </summary>
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<LoginOptions>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Same mapping as the other title rule: 0 vertical and 50 horizontal, per the "margin:
            // 0 50px" shorthand.
            view.Css.Margin(horizontal: 50f, vertical: 0f);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Top image sizing for the SignInOrSignUp body: a fixed width and height plus a single-value
    /// margin.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:4", "SignInOrSignUp #Body .top-image")]
    [CssBody("width: 250px; height: 250px; margin: 20px;")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyTopImageCssRule : CssRule
    {
        /// <summary>
        /// As in the title rule, only Body and page ancestry are checked, not the view's own
        /// .top-image class.
        /// </summary>
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Width and height are both 250, so the image box is square.
            view.Css.Height = 250;
            view.Css.Width = 250;
            // A single-value margin of 20px applies to all four sides, so all: 20 is the direct
            // equivalent.
            view.Css.Margin(all: 20f);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the top image rule, with identical values.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:4", "LoginOptions #Body .top-image")]
    [CssBody("width: 250px; height: 250px; margin: 20px;")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyTopImageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<LoginOptions>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Same 250 by 250 square box as the SignInOrSignUp version.
            view.Css.Height = 250;
            view.Css.Width = 250;
            view.Css.Margin(all: 20f);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Light text style. The CssBody quotes the font-family value, and Apply stores it without the
    /// quotes.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:10", "SignInOrSignUp #Body .light-text")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; margin: 10px;")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyLightTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The font name string is copied exactly from the CssBody value; changing the font
            // means updating both the attribute and this line.
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            // Margin of 10 on every side, from the one-value "margin: 10px".
            view.Css.Margin(all: 10f);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the light text rule.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:10", "LoginOptions #Body .light-text")]
    [CssBody("font-family: \"Poppins-Light.otf#Poppins\"; margin: 10px;")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyLightTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<LoginOptions>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Must stay identical to the SignInOrSignUp light text font name so both pages render
            // the same.
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.Margin(all: 10f);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Shape of each sign-in button: a 300 by 50 box with a corner radius of 25.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:4", "SignInOrSignUp #Body .image-button")]
    [CssBody("width: 300px; border-radius: 25px; margin-top: 10px; padding: 0px; height: 50px;")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyImageButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 50;
            view.Css.Width = 300;
            // Padding is cleared on all sides, so the spacing around the icon comes only from the
            // ImageView rule's own 20 horizontal margin.
            view.Css.Padding(all: 0);
            // Only the top margin is set, matching "margin-top: 10px"; the other three sides keep
            // whatever earlier rules or defaults gave them.
            view.Css.Margin.Top = 10;
            // Radius 25 against height 50: 50 / 2 = 25, so the short ends of the button form
            // semicircles.
            view.Css.BorderRadius = 25;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the button shape rule.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:4", "LoginOptions #Body .image-button")]
    [CssBody("width: 300px; border-radius: 25px; margin-top: 10px; padding: 0px; height: 50px;")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyImageButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<LoginOptions>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 50;
            view.Css.Width = 300;
            // Same zero padding and top-only margin as the SignInOrSignUp button rule.
            view.Css.Padding(all: 0);
            view.Css.Margin.Top = 10;
            view.Css.BorderRadius = 25;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Icon inside any .image-button on the SignInOrSignUp body. The BtnFacebook and BtnGoogle
    /// ImageView rules further down add only an image path on top of this sizing.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:14", "SignInOrSignUp #Body .image-button ImageView")]
    [CssBody("width: 24px; height: 50px; margin: 0 20px; background-position: center;")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyImageButtonImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Ancestry is checked in three steps: the nearest .image-button ancestor, then a Body
            // above that button, then the page above Body. Each lookup starts from the previous
            // result.
            if (CssEngine.FindParentByCssClass(view, "image-button") is not { } parent1) return false;
            if (CssEngine.FindParentById(parent1, "Body") is not { } ancestor2) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(ancestor2) is not { } ancestor3) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The double cast checks at run time that the view is an ImageView and throws
            // InvalidCastException otherwise. Matches never tests the type, so this rule must only
            // be applied to ImageView instances.
            var view = (View)(ImageView)untypedView;
            view.Css.Height = 50;
            view.Css.Width = 24;
            // "margin: 0 20px" gives 20 on left and right and 0 on top and bottom.
            view.Css.Margin(horizontal: 20f, vertical: 0f);
            // CSS "background-position: center" maps to Alignment.Middle, which centres the icon
            // within its 24 by 50 box.
            view.Css.BackgroundImageAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the button icon rule.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:14", "LoginOptions #Body .image-button ImageView")]
    [CssBody("width: 24px; height: 50px; margin: 0 20px; background-position: center;")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyImageButtonImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same order as the SignInOrSignUp version: .image-button, then Body, then the page,
            // here LoginOptions.
            if (CssEngine.FindParentByCssClass(view, "image-button") is not { } parent1) return false;
            if (CssEngine.FindParentById(parent1, "Body") is not { } ancestor2) return false;
            if (CssEngine.FindParentByType<LoginOptions>(ancestor2) is not { } ancestor3) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Throws InvalidCastException when the view is not an ImageView, as in the twin rule.
            var view = (View)(ImageView)untypedView;
            view.Css.Height = 50;
            view.Css.Width = 24;
            view.Css.Margin(horizontal: 20f, vertical: 0f);
            view.Css.BackgroundImageAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Label inside each sign-in button: white, left-aligned 16px text in a box as tall as the
    /// button (50).
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:14", "SignInOrSignUp #Body .image-button TextView")]
    [CssBody("color: white; text-align: left; font-size: 16px; height: 50px;")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyImageButtonTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentByCssClass(view, "image-button") is not { } parent1) return false;
            if (CssEngine.FindParentById(parent1, "Body") is not { } ancestor2) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(ancestor2) is not { } ancestor3) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // The cast through TextView throws InvalidCastException for any other view type, and
            // Matches does not check the type.
            var view = (View)(TextView)untypedView;
            view.Css.Height = 50;
            view.Css.Font.Size = 16;
            // This white colour also reaches the TextView in BtnGoogle. The BtnGoogle TextView
            // rule further down assigns #121212 to the same property, so the final colour depends
            // on which of the two the engine applies last.
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the button label rule; the same overlap with the BtnGoogle label colour
    /// applies.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:14", "LoginOptions #Body .image-button TextView")]
    [CssBody("color: white; text-align: left; font-size: 16px; height: 50px;")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyImageButtonTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentByCssClass(view, "image-button") is not { } parent1) return false;
            if (CssEngine.FindParentById(parent1, "Body") is not { } ancestor2) return false;
            if (CssEngine.FindParentByType<LoginOptions>(ancestor2) is not { } ancestor3) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Same TextView cast precondition as the twin.
            var view = (View)(TextView)untypedView;
            view.Css.Height = 50;
            view.Css.Font.Size = 16;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Background of the Facebook button. Matches checks only Body and page ancestry, not that the
    /// view's own id is BtnFacebook.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:14", "SignInOrSignUp #Body #BtnFacebook")]
    [CssBody("background-color: #1877F2;")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyBtnFacebookCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // The colour is assigned as the hex string from the CssBody, not as a named constant.
            view.Css.BackgroundColor = "#1877F2";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the Facebook button colour rule.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:14", "LoginOptions #Body #BtnFacebook")]
    [CssBody("background-color: #1877F2;")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyBtnFacebookCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<LoginOptions>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Must match the SignInOrSignUp Facebook colour value.
            view.Css.BackgroundColor = "#1877F2";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Icon image for the Facebook button. The generic .image-button ImageView rule also matches
    /// this view and supplies the size and alignment.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:14", "SignInOrSignUp #Body #BtnFacebook ImageView")]
    [CssBody("background-image: url(Images/Icons/white/facebook-2.png);")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyBtnFacebookImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The search starts from the BtnFacebook ancestor instead of the .image-button class,
            // so any view under that id can match even if it lacks the class.
            if (CssEngine.FindParentById(view, "BtnFacebook") is not { } parent1) return false;
            if (CssEngine.FindParentById(parent1, "Body") is not { } ancestor2) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(ancestor2) is not { } ancestor3) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Requires an ImageView; the path is copied from the url() in the CssBody.
            var view = (View)(ImageView)untypedView;
            view.Css.BackgroundImagePath = "Images/Icons/white/facebook-2.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the Facebook icon rule.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:14", "LoginOptions #Body #BtnFacebook ImageView")]
    [CssBody("background-image: url(Images/Icons/white/facebook-2.png);")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyBtnFacebookImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same BtnFacebook, then Body, then page chain, ending at LoginOptions.
            if (CssEngine.FindParentById(view, "BtnFacebook") is not { } parent1) return false;
            if (CssEngine.FindParentById(parent1, "Body") is not { } ancestor2) return false;
            if (CssEngine.FindParentByType<LoginOptions>(ancestor2) is not { } ancestor3) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (View)(ImageView)untypedView;
            view.Css.BackgroundImagePath = "Images/Icons/white/facebook-2.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Google button background is white. The shared label rule also sets white text, and the
    /// BtnGoogle TextView rule below gives this button a dark text colour.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:4", "SignInOrSignUp #Body #BtnGoogle")]
    [CssBody("background-color: white;")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyBtnGoogleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Uses the Colors.White constant, the counterpart of the CSS keyword white.
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the Google background rule.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:4", "LoginOptions #Body #BtnGoogle")]
    [CssBody("background-color: white;")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyBtnGoogleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<LoginOptions>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Icon image for the Google button, added to the size and alignment set by the generic
    /// .image-button ImageView rule.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:15", "SignInOrSignUp #Body #BtnGoogle ImageView")]
    [CssBody("background-image: url(Images/Icons/white/gmail-2.png);")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyBtnGoogleImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The chain starts from the BtnGoogle ancestor, then Body, then the SignInOrSignUp
            // page.
            if (CssEngine.FindParentById(view, "BtnGoogle") is not { } parent1) return false;
            if (CssEngine.FindParentById(parent1, "Body") is not { } ancestor2) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(ancestor2) is not { } ancestor3) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (View)(ImageView)untypedView;
            view.Css.BackgroundImagePath = "Images/Icons/white/gmail-2.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the Google icon rule.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:15", "LoginOptions #Body #BtnGoogle ImageView")]
    [CssBody("background-image: url(Images/Icons/white/gmail-2.png);")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyBtnGoogleImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "BtnGoogle") is not { } parent1) return false;
            if (CssEngine.FindParentById(parent1, "Body") is not { } ancestor2) return false;
            if (CssEngine.FindParentByType<LoginOptions>(ancestor2) is not { } ancestor3) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (View)(ImageView)untypedView;
            view.Css.BackgroundImagePath = "Images/Icons/white/gmail-2.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Dark label colour for the Google button, whose background is white.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:15", "SignInOrSignUp #Body #BtnGoogle TextView")]
    [CssBody("color: #121212;")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyBtnGoogleTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same BtnGoogle, then Body, then page chain as the Google icon rule.
            if (CssEngine.FindParentById(view, "BtnGoogle") is not { } parent1) return false;
            if (CssEngine.FindParentById(parent1, "Body") is not { } ancestor2) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(ancestor2) is not { } ancestor3) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (View)(TextView)untypedView;
            // Competes with the white TextColor from the generic .image-button TextView rule;
            // whichever rule runs later on this view decides the colour.
            view.Css.TextColor = "#121212";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the Google label rule.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:15", "LoginOptions #Body #BtnGoogle TextView")]
    [CssBody("color: #121212;")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyBtnGoogleTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "BtnGoogle") is not { } parent1) return false;
            if (CssEngine.FindParentById(parent1, "Body") is not { } ancestor2) return false;
            if (CssEngine.FindParentByType<LoginOptions>(ancestor2) is not { } ancestor3) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Requires a TextView, because the cast throws for any other type.
            var view = (View)(TextView)untypedView;
            view.Css.TextColor = "#121212";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Email button background. Like the other button colour rules, it checks only Body and page
    /// ancestry.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:15", "SignInOrSignUp #Body #BtnEmail")]
    [CssBody("background-color: #32BDD2;")]
    [EscapeGCop("Auto-generated")]
    class SignInOrSignUpBodyBtnEmailCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<SignInOrSignUp>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Hex colour copied from the CssBody.
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// LoginOptions twin of the email button rule, the last pair in the file.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:15", "LoginOptions #Body #BtnEmail")]
    [CssBody("background-color: #32BDD2;")]
    [EscapeGCop("Auto-generated")]
    class LoginOptionsBodyBtnEmailCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (CssEngine.FindParentById(view, "Body") is not { } parent1) return false;
            if (CssEngine.FindParentByType<LoginOptions>(parent1) is not { } ancestor2) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Must equal the SignInOrSignUp email colour.
            view.Css.BackgroundColor = "#32BDD2";
            return Task.CompletedTask;
        }
    }
}
