/*
 * Shows a time as MM:SS using five digit images, the middle one a fixed point separator; RefreshUI
 * needs OnInitializing to have built the images first.
 */
namespace UI.Modules;

using Zebble;

public class GameTimer : Canvas
{
    ImageView[] images;

    public int MaxSeconds { get; set; }

    public int CurrentSecond { get; set; }

    public override async Task OnInitializing()
    {
        CurrentSecond = MaxSeconds;

        await base.OnInitializing();

        var row = new Center();

        images = new ImageView[5];
        for (int i = 0; i < 5; i++)
            await row.Add(images[i] = new ImageView(), render: false);

        await Add(row, render: false);

        images[2].CssClass("point").Path("images/digits/white_point.png");
    }

    public async Task RefreshUI(int currentSecond)
    {
        CurrentSecond = currentSecond;
        // Each slot takes the first character of its digit value: 125 seconds gives 0 and 2 for
        // minutes, then 0 and 5 for seconds.
        images[0].Path(GeDigitPath((CurrentSecond / 60 / 10).ToString()[0]));
        images[1].Path(GeDigitPath((CurrentSecond / 60 % 10).ToString()[0]));
        images[3].Path(GeDigitPath((CurrentSecond % 60 / 10).ToString()[0]));
        images[4].Path(GeDigitPath((CurrentSecond % 60 % 10).ToString()[0]));
    }

    public string GeDigitPath(char ch)
    {
        return $"images/digits/white_{ch}.png";
    }
}
