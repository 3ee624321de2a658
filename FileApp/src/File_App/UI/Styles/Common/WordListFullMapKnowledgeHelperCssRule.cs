/*
 * Style rule giving a KnowledgeHelper inside a WordListFullMap a margin of 6 on left and right and
 * 0 on top and bottom.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using global::UI.Modules;
    using global::UI.Pages;
    using Olive;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Rule: A selector of type "WordListFullMap KnowledgeHelper"
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"App.UI/Styles/Templates/Basics.scss:49", @"WordListFullMap KnowledgeHelper")]
    [CssBody(@"margin: 0px 6px;")]
    class WordListFullMapKnowledgeHelperCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Any WordListFullMap above the view satisfies the match.
            view = CssEngine.FindParentByType<WordListFullMap>(view);
            if (view is null)
                return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Apply expects a KnowledgeHelper, and another type makes the cast throw.
            var view = (View)(KnowledgeHelper)untypedView;
            // This carries the CSS margin: 0px 6px. KnowledgeHelperCssRule also targets
            // KnowledgeHelper, so both rules can match the same view.
            view.Css.Margin(vertical: 0, horizontal: 6);
            return Task.CompletedTask;
        }
    }
}
