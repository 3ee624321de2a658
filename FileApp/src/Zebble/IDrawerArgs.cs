namespace Zebble
{
    /// <summary>
    /// The arguments of one drawing of a CanvasDrawer; each kind of drawing has its own type.
    /// </summary>
    interface IDrawerArgs { }
}
