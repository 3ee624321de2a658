namespace UI.Modules;

using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

/// <summary>
/// A card of a deck: it shows one domain card (Info), waits hidden until the deck activates it,
/// and raises Dismissed once, with the answer given, when it leaves the deck.
/// </summary>
abstract class BaseCard : Stack
{
    bool IsDismissed;

    /// <summary>
    /// Correct or Incorrect once the learner has answered a question; Neutral otherwise.
    /// </summary>
    protected CardAnswer Result = CardAnswer.Neutral;

    public readonly AsyncEvent<(BaseCard Card, CardAnswer CardAnswer)> Dismissed = new();

    public Card Info { get; private set; }

    public Learning Learning => Info?.Learning;

    public Word Word => Learning?.Word;

    protected BaseCard() => this.Absolute().Width(100.Percent()).Visible(false).Opacity(0);

    /// <summary>
    /// Sets the domain card to show and loads it, before the card is added to the deck.
    /// </summary>
    public async Task Assign(Card card)
    {
        Info = card;
        await Load();
    }

    public virtual Task Load() => Task.CompletedTask;

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        SetHeight();
    }

    /// <summary>
    /// By default a card takes the deck's height.
    /// </summary>
    protected virtual void SetHeight() => this.Height(Length.AutoStrategy.Container);

    /// <summary>
    /// Called by the deck when the card comes to the top; the deck then shows it.
    /// </summary>
    internal virtual void Activate() => SetHeight();

    /// <summary>
    /// Marks the card answered. A correct answer counts as the word remembered.
    /// </summary>
    protected Task Answer()
    {
        if (Result == CardAnswer.Correct) Learning?.Remembered();
        return Task.CompletedTask;
    }

    /// <summary>
    /// Fades the card out, tells the deck (once) and takes the card out of it.
    /// </summary>
    internal virtual async Task Dismiss()
    {
        if (IsDismissed) return;
        IsDismissed = true;

        await this.Animate(x => x.Opacity(0));
        await Dismissed.Raise((this, Result));
        await this.RemoveSelf();
    }

    /// <summary>
    /// On the challenge page, a user without Pro and with no heart left is sent to earn hearts
    /// first; true when that happened.
    /// </summary>
    protected static async Task<bool> ShouldEarnHeart()
    {
        if (UserSession.HasPro() || Zebble.Mvvm.ViewModel.Page is not VM.Pages.Challenge) return false;
        if (HeartTransaction.GetTotalAvailable() > 0) return false;

        await VM.Pages.EarnHearts.Launch();
        return true;
    }

    /// <summary>
    /// The length of a text shown on the card, or 0 when there is none.
    /// </summary>
    protected static int ContentLengthOrDefault(string text) => text?.Length ?? 0;
}
