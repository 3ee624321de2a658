/*
 * Stacks a large centred title over a description. Both are translated, have text colours bound to
 * palette values, and are added unrendered during initialization.
 */
using UI;
using Domain;
using System.Threading.Tasks;
using Zebble;

class HomePageTitle : Stack
{
    public readonly Bold Title = new Bold(null)
        .Xxl().Margin(top: 25).Translate().TextAlignment(Alignment.Centre).Bind("TextColor", () => SolveRioColors.Text6);

    public readonly Info Description = new Info()
        .Translate().Margin(bottom: 10).Bind("TextColor", () => SolveRioColors.Text7);

    /// <summary>
    /// Write-only setters translate the assigned value before handing it to the label.
    /// </summary>
    public string Text { set => Title.Text = value.Translate(); }
    public string Desc { set => Description.Text = value.Translate(); }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        await Add(Title, render: false);
        await Add(Description, render: false);
    }
}
