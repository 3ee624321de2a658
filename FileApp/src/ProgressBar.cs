/*
 * Draws a rounded horizontal track whose inner fill has a width bound to the track's width times
 * Ratio. The width is re-evaluated each time Ratio is set.
 */
using Domain;
class ProgressBar : Canvas
{
    float ratio;
    public float Ratio
    {
        get => ratio;
        set
        {
            ratio = value;
            Progress.Width.Update();
        }
    }

    public Canvas Progress = new Canvas().BorderRadius(all: 7F).BackgroundColor(SolveRioColors.Turquoise);

    public ProgressBar()
    {
        this.Height(10).BackgroundColor(SolveRioColors.Shade1).BorderRadius(all: 7F);
    }

    public override async Task OnPreRender()
    {
        await base.OnPreRender();
        await Add(Progress, handleControlEvents: false);
        Progress.Height.BindTo(Height);
        // For example, a Ratio of 0.4 on a 200-wide bar gives an 80-wide fill.
        Progress.Width.BindTo(Width, w => w * Ratio);
    }

}
