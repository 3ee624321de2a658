/*
 * Sets the text color #FFFFFF on a view that has a WordInfo element above it, a WordPreview above
 * that, and above that a Page whose pseudo CSS state contains dark. Matches makes two CssEngine
 * lookups, then climbs parents by hand to find the Page, and any null along the way returns false.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:57", "Page:dark WordPreview #WordInfo #DefinitionText")]
    [CssBody("color: #FFFFFF;")]
    class PageDarkWordPreviewWordInfoDefinitionTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "WordInfo");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.WordPreview>(view);
            if (view is null) return false;
            // Moving to the parent first keeps the WordPreview out of the Page test. The loop then
            // stops at the first dark Page, or fails once it passes the root.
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
