/*
 * Styles a view that has a WordInfo element above it inside a WordPreview, setting font size 15,
 * no padding, a bottom margin of 5 and the text color #3A1251. Matches chains an Id lookup and a
 * type lookup and fails on the first null.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:53", "WordPreview #WordInfo #DefinitionText")]
    [CssBody("color: #3A1251; font-size: 15px; margin-bottom: 5px; padding: 0px;")]
    class WordPreviewWordInfoDefinitionTextCssRule : CssRule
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
            view.Css.Font.Size = 15;
            // Padding(0) sets all four sides to 0, as in "padding: 0px".
            view.Css.Padding(0);
            view.Css.Margin.Bottom = 5;
            // The dark-mode rules for the same selector set a different text color, #FFFFFF.
            view.Css.TextColor = "#3A1251";

            return Task.CompletedTask;
        }
    }
}
