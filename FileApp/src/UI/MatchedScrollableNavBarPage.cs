/*
 * Keeps Body at least as tall as the scroller after the first render. A first child of Body
 * declared with MatchChildren height is rendered with Content height first, so the natural Body
 * height can be measured. It is then switched back, and Body's height follows every change in the
 * scroller height.
 */
using System.Linq;
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace UI;

abstract class MatchedScrollableNavBarPage : ScrollableNavBarPage
{
    View FirstChild;
    float OriginBodyHeight;

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        // Body needs at least one child, because First throws on an empty sequence.
        var firstChild = Body.AllChildren.First();

        if (firstChild?.Style?.Height is Length.AutoLengthRequest { Strategy: Length.AutoStrategy.MatchChildren })
        {
            FirstChild = firstChild;
            FirstChild.Height(Length.AutoStrategy.Content);
        }
    }

    public override async Task OnRendered()
    {
        await base.OnRendered();

        // The height measured here is the floor for UpdateBodyHeight.
        OriginBodyHeight = Body.ActualHeight;
        FirstChild?.Height(Length.AutoStrategy.MatchChildren);
        Scroller.Height.Changed.Handle(UpdateBodyHeight);
        UpdateBodyHeight();
    }

    /// <summary>
    /// For example, with OriginBodyHeight 400, a scroller of 700 gives Body 700, and a scroller of
    /// 300 gives Body 400.
    /// </summary>
    void UpdateBodyHeight() => Body.Height(Scroller.ActualHeight.LimitMin(OriginBodyHeight));

    public override void Dispose()
    {
        Scroller.Height.Changed.RemoveActionHandler(UpdateBodyHeight);
        base.Dispose();
    }
}
