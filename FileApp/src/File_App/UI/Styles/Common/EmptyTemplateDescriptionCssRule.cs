/*
 * Sets font size 19 and bottom margin 10 on the view it receives. Matches returns true
 * unconditionally, so the rule adds no check of its own and any view passed to Apply is changed.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("App.UI/Styles/Templates/NavBarPage.scss:74", ".empty-template-description")]
[Zebble.Services.CssBody("font-size: 19px; margin-bottom: 10px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class EmptyTemplateDescriptionCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        view.Css.Font.Size = 19;
        view.Css.Margin.Bottom = 10;
        return Task.CompletedTask;
    }
}
