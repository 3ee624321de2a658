/// <summary>
/// A bold, wrapping word label whose font size is root width / 15, clamped to the range 10–30.
/// </summary>
class WordText : Bold
{
    public WordText()
    {
        var widthEstimate = View.Root.ActualWidth / 15f;

        this.Font(widthEstimate.LimitMin(10).LimitMax(30))
            .Wrap(true)
            .Padding(all: 10, top: 15)
            .TextAlignment(Alignment.Middle);
    }
}
