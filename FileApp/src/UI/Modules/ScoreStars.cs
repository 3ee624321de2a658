/*
 * Shows a score as a row of star images between two empty spacer canvases, dimming stars above the
 * score.
 */
namespace UI.Modules;

using Zebble;

public class ScoreStars : Row
{
    public int MaxStars { get; set; } = 10;

    public int Score { get; private set; }

    public override async Task OnInitialized()
    {
        await base.OnInitialized();

        // MaxStars must be set before this runs; the score starts full.
        Score = MaxStars;

        await Add(new Canvas(), render: false);
        for (int i = 0; i < MaxStars; i++)
        {
            await CreateStep(i + 1);
        }
        await Add(new Canvas(), render: false);

        await RefreshUI();
    }

    public Task CreateStep(int score) => Add(new ImageView().Data("score", score), render: false);

    public Task UpdateScore(int score)
    {
        // Capped at MaxStars but not floored, so any value below 1 dims every star.
        Score = Math.Min(MaxStars, score);
        return RefreshUI();
    }

    public async Task RefreshUI()
    {
        foreach (var child in AllChildren.OfType<ImageView>())
        {
            // Each star carries its 1-based number: with score 7 of 10, stars 8 to 10 get the
            // disabled class.
            await child.SetCssClass("img-star" + ((int)child.Data["score"] > Score ? " disabled" : string.Empty));
        }
    }
}
