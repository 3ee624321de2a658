/*
 * Pads a view by 15 on every side when it sits under a WordInfo element inside a WordPreview.
 * Matches runs the Id lookup and then the WordPreview lookup starting from the WordInfo element it
 * found.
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
    [CssSelector("", "WordPreview #WordInfo .InnerGap")]
    [CssBody("padding: 15px;")]
    class WordPreviewWordInfoInnerGapCssRule : CssRule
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
            // The single-value form sets the same 15 on top, right, bottom and left.
            view.Css.Padding(15);

            return Task.CompletedTask;
        }
    }
}
