/*
 * Colors a TextView #191919 when it sits in a Row with Id StatusButtons, that Row sits in a
 * WordPreview, and that sits in a dark-mode container. Matches climbs parents by hand to find the
 * Row, then runs CssEngine lookups starting from that Row. Apply casts to TextView and sets the
 * color.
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
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:57", ".dark-mode WordPreview Row#StatusButtons TextView")]
    [CssBody("color: #191919;")]
    class DarkModeWordPreviewRowStatusButtonsTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Starting from the parent means the view itself is never taken as the Row, even if it
            // is one.
            view = view.parent;

            while (true)
            {
                // Walking past the root without finding the Row ends the match as false.
                if (view is null) return false;
                // Both the Row type and the exact Id must hold; a Row with another Id, or another
                // kind of view with this Id, is passed over and the climb goes on.
                if (view is Row && view.Id is "StatusButtons") break;
                view = view.parent;
            }

            view = CssEngine.FindParentByType<global::UI.Modules.WordPreview>(view);
            if (view is null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view is null) return false;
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
