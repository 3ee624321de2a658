/*
 * Style rule for Link views inside a Page: height 42, centered #3A1251 text and no border.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "Page Link"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"", @"Page Link")]
    [CssBody(@"height: 42px; color: #3A1251; text-align: center; vertical-align: middle; border: none;")]
    class PageLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the Page ancestor is tested; the Link type is not checked in Matches.
            view = CssEngine.FindParentByType<Page>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Apply expects a Link, and the cast throws for any other view type.
            var view = (View)(Link)untypedView;
            view.Css.Height = (Length.LengthRequest)42;
            view.Css.TextColor = (Color)"#3A1251";
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            // Assigning 0 to Border carries the CSS border: none as a zero border.
            view.Css.Border = 0;
            return Task.CompletedTask;
        }
    }
}
