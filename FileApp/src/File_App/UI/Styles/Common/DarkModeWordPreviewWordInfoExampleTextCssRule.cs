/*
 * Sets the text color #FFFFFF on a view that has a WordInfo element above it, a WordPreview above
 * that, and a dark-mode container above that. Matches chains three CssEngine lookups, each
 * starting from the previous result, and returns false at the first null.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:57", ".dark-mode WordPreview #WordInfo #ExampleText")]
    [CssBody("color: #FFFFFF;")]
    class DarkModeWordPreviewWordInfoExampleTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "WordInfo");
            if (view is null) return false;
            // The type lookup starts from the WordInfo element found above, which fixes the order
            // of the ancestors.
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
