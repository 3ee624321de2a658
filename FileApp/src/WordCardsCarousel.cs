/*
 * Scrolls learned words as 140-wide cards in an 80-high carousel, without bullets or centring.
 * Each recycled card shows a word and its rank, redraws whenever its bound Learning item changes,
 * and opens the word's definition pop-up when tapped.
 */
using Domain;
using System.Threading.Tasks;
using Zebble;
using Zebble.Plugin;

class WordCardsCarousel : RecyclerCarousel<Learning, WordCardsCarousel.Card>
{
    public readonly AsyncEvent DataChanged = new AsyncEvent();

    public WordCardsCarousel()
    {
        this.Height(80).Set<WordCardsCarousel>(x => x.SlideWidth = 140).Set<WordCardsCarousel>(x => x.ShowBullets = false).Set(x => x.CenterAligned = false);
    }

    public class Card : Stack, IRecyclerCarouselSlide<Domain.Learning>
    {
        public Bindable<Domain.Learning> Item { get; } = new Bindable<Domain.Learning>();

        readonly Bold WordView = new Bold(null).Text("…")
                       .Sm().TextColor(SolveRioColors.Text2.OrIfDark(SolveRioColors.Light3)).TextAlignment(Alignment.Centre);
        readonly Regular Rank = new Regular().TextColor(SolveRioColors.Eggplant3.OrIfDark(SolveRioColors.Dark6))
                           .Xs().TextAlignment(Alignment.Centre);

        public Card()
        {
            this.Id("WordCarouselCard").Padding(vertical: 10).Background(SolveRioColors.Frame4).Margin(left: 10).Padding(8, top: 14);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            await Add(WordView, render: false);
            await Add(new VGap().Xxs(), render: false);
            await Add(Rank, render: false);

            // Draws an item that was already assigned before the Changed handler is attached.
            if (Item.Value != null) Rebind();
            Item.Changed += Rebind;

            Tapped.Handle(OnTapped);
        }

        public override void Dispose()
        {
            // Detaches the handler so the item's Bindable stops calling Rebind on a disposed card.
            Item.Changed -= Rebind;
            base.Dispose();
        }

        Task OnTapped() => VM.Pages.DefinitionPopUp.Launch(Item.Value.Word);

        void Rebind()
        {
            WordView.Text = Item.Value?.Word.ToString() ?? "…";
            // A rank of 12345 shows as "#12,345" under a comma-grouping culture; a missing item
            // shows "…".
            Rank.Text = (Item.Value?.Word.Rank.ToString("N0")).WithPrefix("#").Or("…");
        }
    }
}
