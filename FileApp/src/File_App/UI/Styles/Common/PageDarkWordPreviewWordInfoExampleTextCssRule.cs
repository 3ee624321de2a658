/*
 * Sets the text color #FFFFFF on a view with a WordInfo element above it, a WordPreview above
 * that, and above that a Page whose pseudo CSS state contains dark. Matches chains two CssEngine
 * lookups and then climbs by hand for the Page, returning false at the first null.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:57", "Page:dark WordPreview #WordInfo #ExampleText")]
    [CssBody("color: #FFFFFF;")]
    class PageDarkWordPreviewWordInfoExampleTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "WordInfo");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.WordPreview>(view);
            if (view is null) return false;
            // The Page search starts above the WordPreview, so the WordPreview itself is never
            // checked as the Page.
            view = view.parent;

            while (true)
            {
                if (view is null) return false;
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = "#FFFFFF";

            return Task.CompletedTask;
        }
    }
}
