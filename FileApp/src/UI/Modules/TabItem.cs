/*
 * A pill-shaped button for one tab of a PickFavorites view that holds the subjects the tab
 * represents. A tap reports the button to the view through OnTabItemChanged. Setting IsSelected
 * paints a turquoise background when selected and a transparent one otherwise.
 */
using Zebble;

namespace UI.Modules;

using Domain;
using Zebble;

class TabItem : Button
{
    bool _isSelected;

    public IEnumerable<Subject> Items;

    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            this.Background(value ? SolveRioColors.Turquoise : Colors.Transparent);
            _isSelected = value;
        }
    }

    internal PickFavorites FavoriteView { get; set; }

    public TabItem(string text, IEnumerable<Subject> data, PickFavorites favoriteView, bool status = false)
    {
        this.Text(text)
            .Padding(vertical: 0, horizontal: 6)
            .Border(all: 3)
            .Size(width: Length.Auto, height: 28)
            .Margin(left: 12, top: 5)
            .TextColor(SolveRioColors.Text);

        // ItemTapped reads FavoriteView only at tap time, after the constructor has assigned it
        // below.
        Tapped.Handle(ItemTapped);
        Items = data;
        // Going through the setter applies the initial background as well as storing the flag.
        IsSelected = status;
        FavoriteView = favoriteView;
    }

    public override string ToString() => this.Text;

    public void ItemTapped() { FavoriteView.OnTabItemChanged(this); }
}
