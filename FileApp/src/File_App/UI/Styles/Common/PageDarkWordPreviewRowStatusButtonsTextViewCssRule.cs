/*
 * Colors a TextView #191919 when its ancestors are, from the bottom up, a Row with Id
 * StatusButtons, a WordPreview, and a Page in the dark pseudo state. Matches runs two hand-written
 * parent climbs around one CssEngine type lookup, and each stage starts where the previous one
 * stopped. Apply casts to TextView.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:57", "Page:dark WordPreview Row#StatusButtons TextView")]
    [CssBody("color: #191919;")]
    class PageDarkWordPreviewRowStatusButtonsTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The first climb skips the view itself and stops at the nearest Row whose Id is
            // StatusButtons.
            view = view.parent;

            while (true)
            {
                if (view is null) return false;
                if (view is Row && view.Id is "StatusButtons") break;
                view = view.parent;
            }

            // The WordPreview lookup starts from the Row found above, so the WordPreview must
            // enclose that Row.
            view = CssEngine.FindParentByType<global::UI.Modules.WordPreview>(view);
            if (view is null) return false;
            // The second climb starts above the WordPreview, so the dark Page has to be an
            // ancestor of it and cannot be the WordPreview itself.
            view = view.parent;

            while (true)
            {
                if (view is null) return false;
                if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = untypedView as TextView;

            view.Css.TextColor = "#191919";

            return Task.CompletedTask;
        }
    }
}
