/*
 * Draws a thin divider under a WordInfo element in a WordPreview: 1 high, full width, background
 * #D9DDED at opacity 0.6, with 15 of space above and below. Matches runs the Id lookup and then
 * the WordPreview lookup, and fails if either gives null.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "WordPreview #WordInfo #Separator")]
    [CssBody("width: 100%; height: 1px; background: #D9DDED; opacity: 0.6; margin: 15px 0;")]
    class WordPreviewWordInfoSeparatorCssRule : CssRule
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
            view.Css.Height = 1;
            // 100.Percent() sizes the width relative to the container, so the line spans it at any
            // size.
            view.Css.Width = 100.Percent();
            // Vertical 15 and horizontal 0 come from the "margin: 15px 0" shorthand.
            view.Css.Margin(vertical: 15, horizontal: 0);
            view.Css.BackgroundColor = "#D9DDED";
            view.Css.Opacity = 0.6f;

            return Task.CompletedTask;
        }
    }
}
