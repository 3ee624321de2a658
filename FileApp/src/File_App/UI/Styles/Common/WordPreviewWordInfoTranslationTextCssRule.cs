/*
 * Right-aligns a view's text and colors it #AE24F6 when the view is under a WordInfo element
 * inside a WordPreview. Matches runs the Id lookup, then searches for the WordPreview starting
 * from the WordInfo element, and fails when either returns null.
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
    [CssSelector("", "WordPreview #WordInfo #TranslationText")]
    [CssBody("text-align: right; color: #AE24F6;")]
    class WordPreviewWordInfoTranslationTextCssRule : CssRule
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
            // Alignment.Right is what this rule writes for text-align: right in the CssBody.
            view.Css.TextAlignment = Alignment.Right;
            view.Css.TextColor = "#AE24F6";

            return Task.CompletedTask;
        }
    }
}
