/*
 * Styles the MyAccount page. Each class is a CssRule whose Matches decides whether a view sits in
 * the right place in the view tree, and whose Apply writes the declared values onto that view's
 * Css. Matches reads its selector right to left: it starts at the view or its parent and climbs
 * through the ancestors, requiring each selector part in turn. It returns false as soon as a part
 * has no matching ancestor. The rules cover two areas: rows inside an element with class
 * extension, and the UserDetail content frame with its HeaderRow and AccountStatus badge. Several
 * rules match the same view and write the same property, so the final value comes from whichever
 * Apply runs last.
 */
namespace File_App.UI.Styles.Common
{
    using System;
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount .extension Row TextView")]
    [CssBody("width: 100%; font-size: 12px;")]
    class MyAccountExtensionRowTextViewCssRule : CssRule
    {
        /// <summary>
        /// Climbs from the view to a Row ancestor, then from that Row to an ancestor with class
        /// extension, then to a MyAccount page. Each search starts where the previous one stopped,
        /// so the three must nest in that order. The matched view's own type is not checked here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Row>(view);
            if (view == null) return false;

            view = CssEngine.FindParentByCssClass(view, "extension");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Apply expects a TextView. The cast throws InvalidCastException for any other view
            // type.
            var view = (TextView)untypedView;
            // 100.Percent() makes the width relative to the container, and 12 is the 12px font
            // size from CssBody.
            view.Css.Width = 100.Percent();
            view.Css.Font.Size = 12;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", @"MyAccount .extension Row ImageView")]
    [CssBody("width: 40px; margin-right: 5px;")]
    class MyAccountExtensionRowImageView_1CssRule : CssRule
    {
        /// <summary>
        /// Uses the same ancestor chain as the TextView rule above; only the cast in Apply ties
        /// this rule to image views.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Row>(view);
            if (view == null) return false;

            view = CssEngine.FindParentByCssClass(view, "extension");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.Width = 40;
            view.Css.Margin.Right = 5;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:75", @"MyAccount .extension Row#ChromeExtension ImageView")]
    [CssBody("background-image: url(\"Images/Icons/black/chrome-extension.png\");")]
    class MyAccountExtensionRowChromeExtensionImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The selector part Row#ChromeExtension needs both the type and the id on one
            // ancestor, and the single-condition helper calls cannot express that. The loop starts
            // at the parent, so the view itself never counts as that Row.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                // Both tests apply to the same ancestor. A Row with another id, or a non-Row with
                // id ChromeExtension, is passed over and the climb continues.
                if (view is Row && view.Id == "ChromeExtension") break;
                view = view.parent;
            }

            // The search for class extension starts from the matched Row, so the class must sit
            // above it.
            view = CssEngine.FindParentByCssClass(view, "extension");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (ImageView)untypedView;
            // Only the background image is set. An image under this Row also satisfies the general
            // extension ImageView rule, which supplies the 40 width and the 5 right margin.
            view.Css.BackgroundImagePath = "Images/Icons/black/chrome-extension.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount .extension Row #ExtensionTitle")]
    [CssBody("font-size: 14px; margin-left: 5px; margin-top: 5px;")]
    class MyAccountExtensionRowExtensionTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Row>(view);
            if (view == null) return false;

            view = CssEngine.FindParentByCssClass(view, "extension");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        /// <summary>
        /// There is no cast, because only properties shared by every View are written, so any
        /// matched view type is accepted.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 14;
            view.Css.Margin.Left = 5;
            view.Css.Margin.Top = 5;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", @"MyAccount .extension Row #ExtensionDescription")]
    [CssBody("font-size: 12px; opacity: 0.7; margin-left: 5px; margin-top: 5px;")]
    class MyAccountExtensionRowExtensionDescriptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Row>(view);
            if (view == null) return false;

            view = CssEngine.FindParentByCssClass(view, "extension");
            if (view == null) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 12;
            // The 0.7 from CssBody becomes a float opacity, so the description is drawn partly
            // transparent next to the title.
            view.Css.Opacity = 0.7f;
            view.Css.Margin.Left = 5;
            view.Css.Margin.Top = 5;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:77", @"MyAccount ContentFrame.UserDetail")]
    [CssBody("margin-top: -65px; margin-left: 7px; padding: 20px 0 5px 5px;")]
    class MyAccountContentFrameUserDetailCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Unlike the rules above, this selector ends in ContentFrame.UserDetail. The view
            // itself must be a ContentFrame carrying class UserDetail, and only then is a
            // MyAccount ancestor looked for.
            if (!(view is ContentFrame)) return false;
            if (!HasClass(view, "UserDetail")) return false;

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (ContentFrame)untypedView;
            // The last four arguments carry the shorthand padding: 20px 0 5px 5px from CssBody as
            // top 20, right 0, bottom 5 and left 5. The first three stay null.
            view.Css.Padding(null, null, null, 20, 0, 5, 5);
            // A top margin of -65 pulls the frame 65 units upward over whatever is laid out above
            // it, and the left margin of 7 shifts it right.
            view.Css.Margin.Top = -65;
            view.Css.Margin.Left = 7;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount ContentFrame.UserDetail #HeaderRow")]
    [CssBody("margin-bottom: 10px; margin-left: 100px;")]
    class MyAccountContentFrameUserDetailHeaderRowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Walks upward from the parent to the first ContentFrame with class UserDetail. Type
            // and class must hold on the same ancestor, so the two checks are made together inside
            // the loop.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Bottom = 10;
            view.Css.Margin.Left = 100;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", @"MyAccount ContentFrame.UserDetail #HeaderRow TextView")]
    [CssBody("text-align: left;")]
    class MyAccountContentFrameUserDetailHeaderRowTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Finds the nearest ancestor with id HeaderRow first. The loop below starts from
            // HeaderRow's parent, so the UserDetail frame must lie strictly above HeaderRow, as
            // the selector's descendant order requires.
            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            // The value text-align: left maps to Alignment.Left.
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:79", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus")]
    [CssBody("padding: 3px; width: 111px; margin-left: calc(\"view.Parent.Width, view.Width, (pw, vw) => pw - vw\");")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Uses the same HeaderRow, UserDetail and MyAccount chain as the TextView rule above,
            // so any view under HeaderRow matches, whatever its own id.
            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 111;
            // A single value in the first argument matches the one-value shorthand padding: 3px in
            // CssBody.
            view.Css.Padding(3, null, null, null, null, null, null);
            // The left margin is the parent's width minus the badge's own width, which places the
            // badge against the right edge of its parent. For example, a parent 300 wide and a
            // badge 111 wide give (pw, vw) => 300 - 111 = 189.
            view.Css.Margin.Left = new Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, vw) => pw - vw);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus ImageView")]
    [CssBody("background-image: url(\"Images/Icons/black/waiting.png\"); width: 20px; height: 20px; margin-right: 10px;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The image must sit under AccountStatus, which in turn must sit under HeaderRow. Each
            // search begins at the ancestor the previous one found.
            view = CssEngine.FindParentById(view, "AccountStatus");
            if (view == null) return false;

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.Height = 20;
            view.Css.Width = 20;
            view.Css.Margin.Right = 10;
            // When AccountStatus also carries class pro, standard or basic, one of the display:
            // none rules further down matches this image as well and hides it.
            view.Css.BackgroundImagePath = "Images/Icons/black/waiting.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus TextView")]
    [CssBody("width: 75px; height: 16px; color: white; font-family: \"Arvo-Regular.otf#Arvo\"; text-align: center; margin-top: 2px;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "AccountStatus");
            if (view == null) return false;

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Height = 16;
            view.Css.Width = 75;
            view.Css.Font.Name = "Arvo-Regular.otf#Arvo";
            view.Css.Margin.Top = 2;
            view.Css.TextColor = Colors.White;
            // The value text-align: center maps to Alignment.Middle. The 75 by 16 size and the
            // white text color come straight from CssBody.
            view.Css.TextAlignment = Alignment.Middle;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:81", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.pro")]
    [CssBody("width: 81px;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusProCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view itself must have id AccountStatus and class pro; its type is not checked.
            // The general #AccountStatus rule also matches this view and sets Width to 111, so the
            // badge ends up 81 or 111 depending on which Apply runs last.
            if (view.Id != "AccountStatus") return false;
            if (!HasClass(view, "pro")) return false;

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 81;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:81", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.standard")]
    [CssBody("width: 81px;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusStandardCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same structure as the pro rule above, keyed on class standard, and with the same
            // competition against the 111 width.
            if (view.Id != "AccountStatus") return false;
            if (!HasClass(view, "standard")) return false;

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 81;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:81", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.basic")]
    [CssBody("width: 81px;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusBasicCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same structure again, keyed on class basic.
            if (view.Id != "AccountStatus") return false;
            if (!HasClass(view, "basic")) return false;

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 81;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.pro ImageView")]
    [CssBody("display: none;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusProImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The compound part #AccountStatus.pro must hold on a single ancestor, so the loop
            // tests id and class together. It starts at the parent, so the image itself cannot
            // qualify.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view.Id == "AccountStatus" && HasClass(view, "pro")) break;
                view = view.parent;
            }

            // The HeaderRow search starts from the matched AccountStatus, keeping the selector
            // order AccountStatus inside HeaderRow inside UserDetail.
            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override async Task Apply(View untypedView)
        {
            // display: none is carried out by awaiting IgnoredAsync(true), the only Apply in this
            // file that awaits. It takes the waiting icon out of pro badges.
            await ((ImageView)untypedView).Css.IgnoredAsync(true);
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.standard ImageView")]
    [CssBody("display: none;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusStandardImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same compound-ancestor walk as the pro image rule, testing class standard.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view.Id == "AccountStatus" && HasClass(view, "standard")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override async Task Apply(View untypedView)
        {
            // Hides the waiting icon for standard badges in the same way.
            await ((ImageView)untypedView).Css.IgnoredAsync(true);
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.basic ImageView")]
    [CssBody("display: none;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusBasicImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same compound-ancestor walk, testing class basic.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view.Id == "AccountStatus" && HasClass(view, "basic")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override async Task Apply(View untypedView)
        {
            // Hides the waiting icon for basic badges.
            await ((ImageView)untypedView).Css.IgnoredAsync(true);
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:26", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.pro")]
    [CssBody("background-color: #641C93;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusPro_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Matches exactly the views of the pro width rule above, but this rule sets only the
            // background color, so both rules apply to the same badge.
            if (view.Id != "AccountStatus") return false;
            if (!HasClass(view, "pro")) return false;

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // The hex string from CssBody is turned into a Color by an explicit conversion.
            view.Css.BackgroundColor = (Color)"#641C93";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Menu.scss:83", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.standard")]
    [CssBody("background-color: #8349A9;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusStandard_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same match as the standard width rule, here used only for the standard badge's
            // background color.
            if (view.Id != "AccountStatus") return false;
            if (!HasClass(view, "standard")) return false;

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = (Color)"#8349A9";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"MyAccount ContentFrame.UserDetail #HeaderRow #AccountStatus.basic")]
    [CssBody("background-color: #C1A4D4;")]
    class MyAccountContentFrameUserDetailHeaderRowAccountStatusBasic_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same match as the basic width rule, here used only for the basic badge's background
            // color.
            if (view.Id != "AccountStatus") return false;
            if (!HasClass(view, "basic")) return false;

            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;

            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is ContentFrame && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Each of the three badge classes gets its own background color, while the white text
            // set earlier stays the same for all of them.
            view.Css.BackgroundColor = (Color)"#C1A4D4";
            return Task.CompletedTask;
        }
    }
}
