/*
 * Middle stack sized to its content width, which is recalculated just before rendering.
 */
using System.Threading.Tasks;
using Zebble;
using UI;

internal class FittedMiddle : Middle
{
    public FittedMiddle() => this.Width(Length.AutoStrategy.Content);

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        Width.Update();
    }
}
