/*
 * Sets the text color #FFFFFF on a view that has a WordInfo element above it, a WordPreview above
 * that, and a dark-mode container above that. Matches runs three CssEngine lookups in that order,
 * each starting from the last result, and fails on the first null.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:57", ".dark-mode WordPreview #WordInfo #DefinitionText")]
    [CssBody("color: #FFFFFF;")]
    class DarkModeWordPreviewWordInfoDefinitionTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "WordInfo");
            if (view is null) return false;
            // WordPreview is searched for from the WordInfo element, so it has to enclose
            // WordInfo, not just the original view.
            view = CssEngine.FindParentByType<global::UI.Modules.WordPreview>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#FFFFFF";

            return Task.CompletedTask;
        }
    }
}
