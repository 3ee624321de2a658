namespace UI.Modules;

using System.Threading.Tasks;
using Domain;
using Zebble;

static class HighlightExtensions
{
    /// <summary>
    /// Colours a view by the answer it shows: green when correct, red when wrong (the default, as
    /// after a failed check). The change is animated when asked.
    /// </summary>
    public static Task Highlight(this View view, UserAnswerStatus status = UserAnswerStatus.Wrong, bool animate = false)
    {
        var color = status switch
        {
            UserAnswerStatus.Correct => SolveRioColors.BrandGreen,
            UserAnswerStatus.Wrong => SolveRioColors.Red,
            _ => SolveRioColors.Shade1
        };

        if (!animate)
        {
            view.BackgroundColor(color);
            return Task.CompletedTask;
        }

        return view.AnimateFastAsync(x => x.BackgroundColor(color));
    }
}
