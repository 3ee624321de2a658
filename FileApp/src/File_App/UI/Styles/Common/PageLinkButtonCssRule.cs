/*
 * Style rule for views with the link-button class inside a Page: height 42, top margin 10, and
 * white, centered text.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page .link-button"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page .link-button")]
    [CssBody(@"height: 42px; margin-top: 10px; color: white; text-align: center; vertical-align: middle;")]
    class PageLinkButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The link-button class itself is not checked here; Matches looks only for a Page
            // ancestor.
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        /// <summary>
        /// Apply works on the plain View with no cast, unlike the rules whose selectors name a
        /// type.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Height = (Length.LengthRequest)42;
            view.Css.Margin.Top = (Length.LengthRequest)10;
            // Colors.White is used where the CssBody says color: white.
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }
}
