/*
 * Shows a second count as text over an image picked by that count's share of MaxSeconds, rounded
 * to tens of percent. Both start at MaxSeconds and change only through RefreshUI.
 */
namespace UI.Modules;

using Zebble;
public class TimeProgress : Canvas
{
    public TextView TextView;
    public ImageView ImageView;
    public float Percentage => (float)CurrentSecond / (float)MaxSeconds * 100;

    public float Size { get; set; }

    public int MaxSeconds { get; set; }

    public int CurrentSecond { get; set; }

    string Icon;
    public override async Task OnInitializing()
    {
        // A positive Size sizes the control, the image and a font one third as large; otherwise
        // the font is 10.
        if (Size > 0)
            ((View)this).Size(Size);

        CurrentSecond = MaxSeconds;

        // Rounds to the nearest ten: 23 of 60 seconds is 38.3%, giving 40.png; Math.Round rounds
        // halves to even, so 25% gives 20.
        var dev = Math.Round(Percentage / 10f) * 10;
        Icon = $"/Images/CardProgress/yellow/{dev}.png";

        TextView = new TextView(CurrentSecond.ToString()).TextAlignment(Alignment.Center).Absolute(true).X(0).Y(0).Size(100.Percent()).Font(size: Size > 0 ? Size / 3 : 10, color: new Color(241, 183, 60)).MiddleAlign(false);

        ImageView = new ImageView().Path(Icon).Alignment(Alignment.Center);

        if (Size > 0)
            ImageView.Size(Size);

        await Add(ImageView, render: false);
        await Add(TextView, render: false);

        await base.OnInitializing();

    }

    public async Task RefreshUI(int currentSecond)
    {
        CurrentSecond = currentSecond;

        var dev = Math.Round(Percentage / 10f) * 10;
        Icon = $"/Images/CardProgress/yellow/{dev}.png";

        ImageView.Path(Icon);
        TextView.Text(CurrentSecond.ToString());
    }
}
