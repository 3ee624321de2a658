/*
 * Styles a TextView that has an element with Id StatusButtons above it inside a WordPreview,
 * giving it a height of 46, white text and middle text alignment. Matches runs an Id lookup and
 * then a type lookup from that result, and fails on either null. Apply casts to TextView and
 * writes these properties.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:2", "WordPreview #StatusButtons TextView")]
    [CssBody("color: white; text-align: center; height: 46px; vertical-align: middle;")]
    class WordPreviewStatusButtonsTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "StatusButtons");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.WordPreview>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = untypedView as TextView;

            view.Css.Height = 46;
            view.Css.TextColor = Colors.White;
            // Alignment.Middle is what this rule writes for text-align: center in the CssBody.
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextAlignment = Alignment.Middle;

            return Task.CompletedTask;
        }
    }
}
