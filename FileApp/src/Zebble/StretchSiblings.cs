/*
 * A canvas that fills its container's width and re-evaluates that width whenever any sibling's
 * height changes.
 */
using Olive;
using System.Threading.Tasks;

namespace Zebble
{
    class StretchSiblings : Canvas
    {
        public StretchSiblings()
        {
            this.Width(Length.AutoStrategy.Container);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            AllSiblings.Do(ch => Width.UpdateOn(ch.Height.Changed));
        }
    }
}
