/*
 * Base list item: 90 px high, framed, rounded, spaced 8 px.
 */
using Domain;
using Zebble;

public class SolveRioListItem<T> : ListViewItem<T>
{
    public SolveRioListItem()
    => this.Height(90).Background(SolveRioColors.Frame).BorderRadius(3)
            .Margin(bottom: 8).Padding(10);
}
