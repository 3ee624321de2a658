/*
 * Strip 4 high, tinted, and indented 15 from the left, used to divide content.
 */
using Zebble;
using Domain;

namespace UI.Modules
{
    class SeparatorLine : Canvas
    {
        public SeparatorLine()
        {
            this.Height(4).Background(SolveRioColors.TintedFrame).Margin(left: 15);
        }
    }
}
