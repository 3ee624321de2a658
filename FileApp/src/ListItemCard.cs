using Zebble;

/// <summary>
/// A card holding one row of a list; its margin, padding, corners and background come from the
/// ListItemCard style.
/// </summary>
class ListItemCard : Stack
{
}
