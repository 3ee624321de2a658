/*
 * Adds a blank vertical gap of 25 px between views.
 */
using Zebble;
using Domain;
using UI;

public class GapLine : Canvas
{
    public GapLine() => Style.Height(25);
}
