/*
 * StickyScroll variant set to scroll horizontally at construction.
 */
using Domain;

internal class HStickyScroll : StickyScroll
{
    public HStickyScroll() => this.Set(x => x.Direction = Zebble.RepeatDirection.Horizontal);
}
