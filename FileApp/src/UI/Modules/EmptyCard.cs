/*
 * Fixed card with a translated title, image, subtitle and Continue button stacked in the middle.
 * Tapping Continue dismisses the card, and CardsDeck reacts to a dismissed EmptyCard by opening
 * the Discover page.
 */
using System.Threading.Tasks;
using Domain;
using VM.Pages;
using Zebble;

namespace UI.Modules;

class EmptyCard : FixedCard
{
    readonly Middle Middle = new();
    readonly BigTitle Title = new BigTitle().Text("Discover Words").Translate();
    readonly ImageView Box = new ImageView().Path("Images/Lexi/DailyChallengesEmptyBox.png").Size(230).CenterHorizontally();
    readonly Regular Subtitle = new Regular().Text("Uncover your knowledge map").TextAlignment(Alignment.Middle).Translate();
    readonly TertiaryButton Continue = new TertiaryButton().Text("Continue").Translate();

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Middle.Add(Title);
        await Middle.Add(new VGap());
        await Middle.Add(Box);
        await Middle.Add(new VGap());
        await Middle.Add(Subtitle);
        await Middle.Add(new VGap().Lg());
        // Dismiss raises Dismissed, which the owning deck handles.
        await Middle.Add(Continue.On(x => x.Tapped, Dismiss));
        await Add(Middle);
    }
}
