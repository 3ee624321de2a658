/*
 * Builds a fixed-size "Next" primary button with a translated, centered label and rounded corners.
 */
using System.Threading.Tasks;
using Zebble;

class ChatNextButton : PrimaryButton
{
    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        var text = this.Text("Next").Translate()
            .Height(40).Width(66).BorderRadius(10).Padding(8);

        text.Margin(top: 6f).TextAlignment(Alignment.Center);
    }
}
