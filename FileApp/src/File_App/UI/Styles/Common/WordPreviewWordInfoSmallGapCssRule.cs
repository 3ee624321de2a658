/*
 * Adds a top margin of 10 to a view that has a WordInfo element above it inside a WordPreview.
 * Matches checks these two ancestors in order and returns false when either lookup gives null.
 */
using File_App.UI.Styles.Common;
using System.Threading.Tasks;
using UI.Modules;
using Zebble;
using Zebble.IO;
using Zebble.Services;
using Olive;

namespace File_App.UI.Styles.Common
{
    using Zebble;
    using Zebble.IO;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:55", "WordPreview #WordInfo .SmallGap")]
    [CssBody("margin-top: 10px;")]
    class WordPreviewWordInfoSmallGapCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "WordInfo");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.WordPreview>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Only the top margin is written, and the other margins are left as they are.
            view.Css.Margin.Top = 10;

            return Task.CompletedTask;
        }
    }
}
