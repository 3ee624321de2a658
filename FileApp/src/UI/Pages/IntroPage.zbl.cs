/*
 * Sizes the intro layout: Wrapper takes 90% of the scroller height, capped at 500, and the image
 * container gets what is left after padding, sibling blocks and 10 units.
 */
using System.Linq;
using System.Threading.Tasks;
using Olive;
using UI.Templates;
using Zebble;

namespace UI.Pages
{
    abstract partial class IntroPage : NoTabs
    {
        protected abstract string GetTitle();

        protected abstract string GetDescription();

        protected abstract string ImageUrl { get; }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            Wrapper.Height.BindTo(BodyScroller.Height, x => (x * 0.9f).LimitMax(500));

            // Example: wrapper 500, padding 20, Texts 120, Buttons 60 gives 290.
            ImageContainer.Height.BindTo(Wrapper.Height, Buttons.Height, Texts.Height, (x, _, __) =>
                x - Wrapper.Padding.Vertical()
                  - ImageContainer.CurrentSiblings.Sum(n => n.ActualHeight - n.Margin.Vertical())
                  - 10);
        }
    }
}
