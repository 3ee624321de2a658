/*
 * Styles the FixedContainer block of the MyAccount page and the views within it, with each CssRule
 * class carrying one selector from the shared stylesheet. Matches walks up the tree one selector
 * part at a time, from right to left. Each lookup replaces view with the ancestor it found, so the
 * next lookup starts from there and the ancestors must nest in selector order; a null at any step
 * ends the check with false. Where the last selector part is a compound such as MyWordsBox#Knew,
 * Matches first tests the view's own type and Id; the other rules leave the view itself unchecked.
 * Apply copies the CssBody declarations into view.Css and returns a completed Task.
 */
using Zebble;
using UI.Pages;

// This is auto-generated code.
namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Container rule: the z-index is written as the nullable int 100000, and the background uses
    /// the shared SmokeWhite colour value rather than a literal colour string.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer")]
    [Zebble.Services.CssBodyAttribute(@"z-index: 100000; background-color: calc(""Domain.SolverioColors.SmokeWhite"");")]
    class MyAccountFixedContainerCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.ZIndex = (int?)100000;
            view.Css.BackgroundColor = Domain.SolverioColors.SmokeWhite;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer #HeaderRow")]
    [Zebble.Services.CssBodyAttribute(@"margin-bottom: 20px; padding: 0 15px;")]
    class MyAccountFixedContainerHeaderRowCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // FixedContainer is searched for first, and MyAccount is then searched for starting
            // from that container. A view inside a MyAccount page but outside FixedContainer fails
            // at this first lookup.
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // "padding: 0 15px" is passed as top 0 and left 15, while bottom and right are given
            // as null.
            view.Css.Padding(null, left: 15f, top: 0f, bottom: (float?)null, right: null, start: null, end: null);
            view.Css.Margin.Bottom = (Zebble.Length.LengthRequest)20;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// A 100 by 100 image with a radius of 50, half of each side, so its rounded corners form a
    /// circle. Apply casts to UserImage, so any other view reaching it would throw at the cast.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer #HeaderRow UserImage")]
    [Zebble.Services.CssBodyAttribute(@"width: 100px; height: 100px; border-radius: 50px; margin-top: 15px; margin-right: 15px;")]
    class MyAccountFixedContainerHeaderRowUserImageCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Three lookups in selector order. Traced example: an image in HeaderRow, in
            // FixedContainer, in MyAccount passes all three. If the HeaderRow instead sits outside
            // FixedContainer, the first lookup succeeds, the second finds no FixedContainer above
            // that HeaderRow, and Matches returns false.
            view = Zebble.Services.CssEngine.FindParentById(view, @"HeaderRow");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            var target = ((global::UI.Modules.UserImage)view);
            target.Css.Height = (Zebble.Length.LengthRequest)100;
            target.Css.Width = (Zebble.Length.LengthRequest)100;
            target.Css.Margin.Top = (Zebble.Length.LengthRequest)15;
            target.Css.Margin.Right = (Zebble.Length.LengthRequest)15;
            target.Css.Border.Radius = 50f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for the "you-know" class, whose name is used as it stands. Matches checks only the same
    /// ancestor chain as the UserImage rule, so the class itself is not tested here.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer #HeaderRow .you-know")]
    [Zebble.Services.CssBodyAttribute(@"text-align: left; margin-top: 15px; margin-bottom: 3px; color: #989898; font-size: 13px;")]
    class MyAccountFixedContainerHeaderRowYouKnowCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, @"HeaderRow");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 13f;
            view.Css.Margin.Top = (Zebble.Length.LengthRequest)15;
            view.Css.Margin.Bottom = (Zebble.Length.LengthRequest)3;
            // text-align: left is stored as the nullable Alignment.Left value.
            view.Css.TextAlignment = (Zebble.Alignment?)Zebble.Alignment.Left;
            view.Css.TextColor = "#989898";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same HeaderRow, FixedContainer, MyAccount chain as the two rules above; only the selector's
    /// last part and the declarations differ.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer #HeaderRow #OverallTextView")]
    [Zebble.Services.CssBodyAttribute(@"height: 26px; text-align: left; font-size: 20px; margin-bottom: 10px; color: #989898;")]
    class MyAccountFixedContainerHeaderRowOverallTextViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, @"HeaderRow");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // The fixed height of 26 is set together with a font size of 20, a bottom margin of 10
            // and the grey text colour from the body.
            view.Css.Height = (Zebble.Length.LengthRequest)26;
            view.Css.Font.Size = 20f;
            view.Css.Margin.Bottom = (Zebble.Length.LengthRequest)10;
            view.Css.TextAlignment = (Zebble.Alignment?)Zebble.Alignment.Left;
            view.Css.TextColor = "#989898";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Centres text for TextView views anywhere in the container. Apply casts to TextView, so it
    /// relies on receiving only TextView views.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer TextView")]
    [Zebble.Services.CssBodyAttribute(@"text-align: center;")]
    class MyAccountFixedContainerTextViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            var target = ((Zebble.TextView)view);
            target.Css.TextAlignment = (Zebble.Alignment?)Zebble.Alignment.Center;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Rule for every MyWordsBox in the container: height 46, top padding 4 and corner radius 10.
    /// The per-box colour and margin come from the Id rules below.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer MyWordsBox")]
    [Zebble.Services.CssBodyAttribute(@"height: 46px; padding-top: 4px; border-radius: 10px;")]
    class MyAccountFixedContainerMyWordsBoxCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // The cast requires a MyWordsBox; any other view type throws InvalidCastException.
            var target = ((MyWordsBox)view);
            target.Css.Height = (Zebble.Length.LengthRequest)46;
            target.Css.Padding.Top = (Zebble.Length.LengthRequest)4;
            target.Css.Border.Radius = 10f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer MyWordsBox TextView")]
    [Zebble.Services.CssBodyAttribute(@"color: white;")]
    class MyAccountFixedContainerMyWordsBoxTextViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Descendant selector "MyWordsBox TextView": the first lookup finds a MyWordsBox above
            // the view, and the FixedContainer search then continues from that box rather than
            // from the text view.
            view = Zebble.Services.CssEngine.FindParentByType<MyWordsBox>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            var target = ((Zebble.TextView)view);
            target.Css.TextColor = Colors.White;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Compound selector MyWordsBox#Knew with no space: the box itself must be the match. Unlike
    /// the descendant rules, no MyWordsBox ancestor is searched for.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer MyWordsBox#Knew")]
    [Zebble.Services.CssBodyAttribute(@"background: #00d49c;")]
    class MyAccountFixedContainerMyWordsBoxKnewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Both type and Id are checked on the view itself before any ancestor lookup. The !=
            // on strings is an ordinal, case-sensitive compare, so an Id of "knew" would not
            // match.
            if (!(view is MyWordsBox) || view.Id != "Knew") return false;
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            var target = ((MyWordsBox)view);
            target.Css.BackgroundColor = "#00d49c";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Due box: a different background plus "margin: 0 8px", which puts horizontal space between it
    /// and the boxes beside it.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer MyWordsBox#Due")]
    [Zebble.Services.CssBodyAttribute(@"background: #F1B73C; margin: 0 8px;")]
    class MyAccountFixedContainerMyWordsBoxDueCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is MyWordsBox) || view.Id != "Due") return false;
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            var target = ((MyWordsBox)view);
            // "0 8px" is passed as top 0 and left 8, with bottom and right left null.
            target.Css.Margin(null, left: 8f, top: 0f, bottom: (float?)null, right: null, start: null, end: null);
            target.Css.BackgroundColor = "#F1B73C";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// ToStart box: same shape as the Knew and Due rules, differing only in the Id tested and the
    /// background colour.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer MyWordsBox#ToStart")]
    [Zebble.Services.CssBodyAttribute(@"background: #ff005c;")]
    class MyAccountFixedContainerMyWordsBoxToStartCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            if (!(view is MyWordsBox) || view.Id != "ToStart") return false;
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            var target = ((MyWordsBox)view);
            target.Css.BackgroundColor = "#ff005c";
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// "MyWordsBox #Number" contains a space, so #Number is a descendant of the box. Matches looks
    /// for the MyWordsBox ancestor but never reads the view's own Id.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer MyWordsBox #Number")]
    [Zebble.Services.CssBodyAttribute(@"font-size: 16px; margin-top: 3px;")]
    class MyAccountFixedContainerMyWordsBoxNumberCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<MyWordsBox>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 16f;
            view.Css.Margin.Top = (Zebble.Length.LengthRequest)3;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same chain as the Number rule; it sets only the font size to 13.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer MyWordsBox #Title")]
    [Zebble.Services.CssBodyAttribute(@"font-size: 13px;")]
    class MyAccountFixedContainerMyWordsBoxTitleCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentByType<MyWordsBox>(view);
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 13f;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// round-box rule: "padding: 15px 0" goes in as top 15 and left 0, and "margin: 0px" as the
    /// all-sides positional 0f.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer .round-box")]
    [Zebble.Services.CssBodyAttribute(@"padding: 15px 0; margin: 0px;")]
    class MyAccountFixedContainerRoundBoxCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Padding(null, left: 0f, top: 15f, bottom: (float?)null, right: null, start: null, end: null);
            view.Css.Margin(0f, left: null, top: null, bottom: null, right: null, start: null, end: null);
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// The _1 suffix keeps this .header-row rule's class name apart from the #HeaderRow rule above,
    /// which would otherwise get the same name.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer .header-row")]
    [Zebble.Services.CssBodyAttribute(@"margin: 0px; padding-top: 10px; padding-bottom: 6px; margin-top: 10px;")]
    class MyAccountFixedContainerHeaderRow_1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Padding.Top = (Zebble.Length.LengthRequest)10;
            view.Css.Padding.Bottom = (Zebble.Length.LengthRequest)6;
            // Order matters here. The all-sides 0 margin is written before Margin.Top = 10,
            // following "margin: 0px; ... margin-top: 10px", where the later declaration wins.
            // Swapping the two lines could leave the top margin at 0.
            view.Css.Margin(0f, left: null, top: null, bottom: null, right: null, start: null, end: null);
            view.Css.Margin.Top = (Zebble.Length.LengthRequest)10;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer .ext-margin")]
    [Zebble.Services.CssBodyAttribute(@"margin-top: 15px;")]
    class MyAccountFixedContainerExtMarginCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Margin.Top = (Zebble.Length.LengthRequest)15;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// header-title rule: the body's 18pt font size is written as 18f with no unit conversion,
    /// along with a zero left margin.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer .header-title")]
    [Zebble.Services.CssBodyAttribute(@"font-size: 18pt; text-align: left; vertical-align: bottom; margin-left: 0px;")]
    class MyAccountFixedContainerHeaderTitleCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 18f;
            view.Css.Margin.Left = (Zebble.Length.LengthRequest)0;
            // text-align: left and vertical-align: bottom fold into one combined value,
            // LeftBottom. Both lines assign that same value, so the second one changes nothing.
            view.Css.TextAlignment = (Zebble.Alignment?)Zebble.Alignment.LeftBottom;
            view.Css.TextAlignment = (Zebble.Alignment?)Zebble.Alignment.LeftBottom;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// header-desc rule: content width, vertical padding and right-middle text alignment.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.CssSelectorAttribute(@"Styles\Common.css", @"MyAccount #FixedContainer .header-desc")]
    [Zebble.Services.CssBodyAttribute(@"text-align: right; vertical-align: middle; width: calc(""Content""); padding: 5px 0;")]
    class MyAccountFixedContainerHeaderDescCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = Zebble.Services.CssEngine.FindParentById(view, @"FixedContainer");
            if (view == null) return false;
            view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            return true;
        }

        public override System.Threading.Tasks.Task Apply(Zebble.View view)
        {
            // width: calc("Content") maps to the Content auto strategy instead of a pixel width.
            view.Css.Width = (Zebble.Length.LengthRequest)Zebble.Length.AutoStartegy.Content;
            // "padding: 5px 0" is passed as top 5 and left 0, with the remaining sides null.
            view.Css.Padding(null, left: 0f, top: 5f, bottom: (float?)null, right: null, start: null, end: null);
            // text-align: right and vertical-align: middle combine into RightMiddle. The value is
            // assigned twice with the same result.
            view.Css.TextAlignment = (Zebble.Alignment?)Zebble.Alignment.RightMiddle;
            view.Css.TextAlignment = (Zebble.Alignment?)Zebble.Alignment.RightMiddle;
            return System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
