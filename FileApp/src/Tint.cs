/*
 * Absolute overlay at the top-left, full height, black at 30% opacity.
 */
using Domain;
using Zebble;

internal class Tint : Canvas
{
    public Tint()
    {
        this.Opacity(0.3f)
            .BackgroundColor(SolveRioColors.Black)
            .Height(100.Percent())
            .Absolute(true)
            .X(0)
            .Y(0);
    }
}
