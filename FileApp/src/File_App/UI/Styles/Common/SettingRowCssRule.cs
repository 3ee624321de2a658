/*
 * Adds 5 bottom padding to the view it is given; Matches returns true, so the rule itself tests no
 * class and styles every view passed to Apply.
 */
namespace File_App.UI.Styles.Common;

using Zebble;
using Zebble.Services;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Olive;


[Zebble.Services.CssSelector("", ".setting-row")]
[Zebble.Services.CssBody("padding-bottom: 5px;")]
[Olive.EscapeGCopAttribute("Auto-generated")]
class SettingRowCssRule : CssRule
{
    public override bool Matches(Zebble.View view)
    {
        return true;
    }

    public override Task Apply(Zebble.View view)
    {
        view.Css.Padding.Bottom = 5;
        return Task.CompletedTask;
    }
}
