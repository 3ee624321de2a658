/*
 * Defines two round khaki overlays: a badge, hidden at start, whose text is set to a number of
 * seconds, and a mute image placed at an absolute position.
 */
using System;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;
using Zebble.Plugin;
using static UI.UIContext;
using static Domain.SolverioColors;

namespace UI.Modules
{
    public class AdCountDownContainer : TextView
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            this.Background(color: Khaki).ZIndex(100_000).Hide()
            .Size(30).Round().TextAlignment(Alignment.Center).Font(size: 16, color: Colors.White);

            this.WithShadow();
        }

        public void SetTime(int sec) => Text = sec.ToString();
    }

    internal class MuteButton : ImageView
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // X sits 25 units right of the root's centre; Y is 85 below the AdSlide's bottom, so
            // an AdSlide must already be in the tree.
            this.Absolute().Width(30).Height(30).ZIndex(1000)
           .X(View.Root.ActualWidth / 2f + 25f).Y(View.Root.FindDescendent<AdSlide>().ActualBottom + 85)
           .Round().Background(Khaki);
        }
    }
}
