namespace UI.Modules;

using System.Threading.Tasks;

abstract partial class LessonCard<T>
{
    protected LessonCard()
    {
        Navigation = new("Conversation");
        Button.On(x => x.Tapped, ButtonTapped);
        SkipButton.On(x => x.Tapped, Skip);
    }

    protected LessonCard(T card) : this() => Card = card;

    /// <summary>
    /// A card made without its lesson card takes the one assigned by the deck.
    /// </summary>
    public override async Task Load()
    {
        await base.Load();
        Card ??= Info as T;
    }
}
