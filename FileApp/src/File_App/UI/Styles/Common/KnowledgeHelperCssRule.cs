/*
 * Style rule for KnowledgeHelper views: a 26-pixel height, a #F7E9FE background and a 1-pixel
 * #AE24F6 border.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using global::UI.Modules;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "KnowledgeHelper"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:51", @"KnowledgeHelper")]
    [CssBody(@"height: 26px; background-color: #F7E9FE; border: 1px solid #AE24F6;")]
    class KnowledgeHelperCssRule : CssRule
    {
        /// <summary>
        /// The selector has no ancestor part, so Matches returns true for any view it is tested
        /// against.
        /// </summary>
        public override bool Matches(View view) => true;

        public override Task Apply(View untypedView)
        {
            var view = (View)(KnowledgeHelper)untypedView;
            view.Css.Height = (Length.LengthRequest)26;
            view.Css.BackgroundColor = (Color)"#F7E9FE";
            // One Border object sets width and color together, from the CSS 1px solid shorthand.
            view.Css.Border = new Border(width: 1, color: (Color)"#AE24F6");
            return Task.CompletedTask;
        }
    }
}
