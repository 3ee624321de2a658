/*
 * Styles views inside a WordExample module. One rule sizes and places a quote icon, and the other
 * sets the font size and padding of text views. Both match any view with a WordExample ancestor,
 * and Apply writes fixed values.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;
using static Zebble.Services.CssEngine;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "WordExample #StartQuote")]
    [CssBody(@"width: 26px; height: 26px; background-image: url(""Images/Icons/black/quote.png""); z-index: 2; margin-bottom: -13px; margin-left: 11px;")]
    class WordExampleStartQuoteCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The only test is for a WordExample ancestor. The view's own id is not checked here.
            view = FindParentByType<global::UI.Modules.WordExample>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 26;
            view.Css.Width = 26;
            // A bottom margin of -13 is half the 26 height, and it is set together with ZIndex 2.
            view.Css.Margin.Bottom = -13;
            view.Css.Margin.Left = 11;
            view.Css.ZIndex = 2;
            view.Css.BackgroundImagePath = @"Images/Icons/black/quote.png";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "WordExample TextView")]
    [CssBody(@"padding: 20px 15px; font-size: 18px;")]
    class WordExampleTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = FindParentByType<global::UI.Modules.WordExample>(view);
            if (view is null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast throws InvalidCastException for any non-TextView, because Matches checks
            // only the ancestor.
            var view = (Zebble.TextView)untypedView;
            view.Css.Font.Size = 18;
            view.Css.Padding(null, 15, 20);
            return Task.CompletedTask;
        }
    }
}
