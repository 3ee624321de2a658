/*
 * Colours and aligns the text of a TextView that has an empty-template-container somewhere above
 * it.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:71", ".empty-template-container TextView")]
[Zebble.Services.CssBody("color: #191919; text-align: center;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class EmptyTemplateContainerTextViewCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        // A null result means no view in the parent chain carries the class, so the rule does not
        // apply.
        view = CssEngine.FindParentByCssClass(view, "empty-template-container");
        if (view == null) return false;
        return true;
    }

    public override Task Apply(Zebble.View untypedView)
    {
        // The cast throws for a view that is not a TextView, so the rule depends on being applied
        // only to text views.
        var view = (TextView)untypedView;
        view.Css.TextColor = (Zebble.Color)"#191919";
        view.Css.TextAlignment = (Zebble.Alignment)5;
        return Task.CompletedTask;
    }
}
