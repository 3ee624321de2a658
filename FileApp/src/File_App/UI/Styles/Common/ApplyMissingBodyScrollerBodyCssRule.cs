/*
 * Zeroes the padding of views under the ApplyMissing page. Matches accepts a view only when a
 * lookup for a view with Id 'BodyScroller' succeeds and a lookup from that view for an
 * ApplyMissing page also succeeds. Apply then sets all padding to 0.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using static Zebble.Length;

namespace File_App.UI.Styles.Common
{
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "ApplyMissing #BodyScroller #Body")]
    [CssBody("padding: 0;")]
    class ApplyMissingBodyScrollerBodyCssRule : Zebble.Services.CssRule
    { 
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "BodyScroller");
            if (view is null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ApplyMissing>(view);
            if (view is null) return false;
            return true;
        }

public override Task Apply(View view)
{
view.Css.Padding(0);
return Task.CompletedTask;
}
    }
}
