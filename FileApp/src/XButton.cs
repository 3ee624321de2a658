/*
 * Round 40 px eggplant button showing a white "✕".
 */
using Domain;
using Zebble;

public class XButton : TextView
{
    public XButton()
        => this.BorderRadius(20).Font(20).Size(40).Text("✕").TextAlignment(Alignment.Center)
            .Background(SolveRioColors.Eggplant)
            .TextColor(Colors.White);
}
