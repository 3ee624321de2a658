/*
 * A choice button with a fixed height of 60 and wrapping text, whose font is adjusted again after
 * each Load.
 */
namespace UI.Modules;

using System.Threading.Tasks;
using Zebble;

class DefaultChoiceButton : ChoiceButton
{
    public DefaultChoiceButton()
    {
        this.Height(60);
        ContentValue.Wrap().Height(Length.AutoStrategy.Container);
    }

    public override async Task Load(string content, int index)
    {
        await base.Load(content, index);

        ContentValue.Font(13).AdjustFont(30);
    }
}
