namespace UI.Pages;

using Zebble;

/// <summary>
/// A view that shows one example card of a word (quote, news, video) on the definition and learn
/// pages; the page sets the card through Model.
/// </summary>
interface IDefinitionChild
{
    Bindable<WordCardViewModel> Model { get; }
}
