/*
 * Draws one circle per question of the current game session along a horizontal line, with a fill
 * line and filled circles marking progress. Circle positions and line widths are bound to the
 * control's width through GetStepWidth, and GoToStep moves the fill and updates the circle
 * classes. It starts on step 0 once shown.
 */
namespace UI.Modules;
using Domain;
using Zebble;

public class ProgressStep : Canvas
{
    #region Vars
    float
        innerPadding = 10,
        circleWidth = 20,
        lineHeight = 4,
        thisHeight = 40;

    public int CurrentStep { get; set; }

    /// <summary>
    /// Read from the session on each use, so lines, circles and bounds follow the current question
    /// count.
    /// </summary>
    int MaxSteps => GameSession.Current.Questions.Length;

    Dictionary<int, Canvas> CircleSteps = new Dictionary<int, Canvas>();

    #endregion

    /// <summary>
    /// Vertically centres the 20 px circle in the 40 px height: 20 − 10 = 10.
    /// </summary>
    float circleY => thisHeight / 2 - circleWidth / 2;

    Canvas LineEmpty, LineFill;
    public override async Task OnInitialized()
    {
        await base.OnInitialized();

        Height.Set(thisHeight);

        // The line starts at the first circle's centre: 10 + 20 / 2 = 20.
        var x = innerPadding + (circleWidth / 2);
        var y = (thisHeight / 2) - (lineHeight / 2);

        LineEmpty = new Canvas().CssClass("line-empty").Absolute(true).X(x).Y(y).Height(lineHeight);

        LineFill = new Canvas().CssClass("line-fill").Absolute(true).X(x).Y(y).Height(lineHeight);

        // The empty line spans every gap between circles; the fill spans the gaps up to the
        // current step.
        LineEmpty.Width.BindTo(Width, (w) => { return GetStepWidth(w) * (MaxSteps - 1); });
        LineFill.Width.BindTo(Width, (w) => { return GetStepWidth(w) * (CurrentStep); });

        await Add(LineEmpty, render: false);
        await Add(LineFill, render: false);

        for (int i = 0; i < MaxSteps; i++)
            await CreateStep(i);

        await WhenShown(() => GoToStep(0));
    }

    public async Task CreateStep(int index)
    {
        var circle = new Canvas().CssClass("circle-empty").Absolute(true).Y(circleY).Width(circleWidth).Height(circleWidth);
        // With width 340 and five questions the gap is (340 − 40) / 4 = 75, so circle 2 sits at 10
        // + 150 = 160.
        circle.X.BindTo(Width, w => innerPadding + (GetStepWidth(w) * index));

        // Dictionary.Add throws if the same index is created twice.
        CircleSteps.Add(index, circle);
        await Add(circle, render: false);
    }

    public float GetStepWidth(float width)
    {
        // Gap between circle centres; with one question there is no gap, so the width is zero.
        var stepWidth = MaxSteps > 1 ? (width - ((2 * innerPadding) + circleWidth)) / (MaxSteps - 1) : 0;
        return stepWidth;
    }
    public Task GoNext() => GoToStep(CurrentStep + 1);

    public async Task GoToStep(int step)
    {
        // Out-of-range steps are ignored and leave the current step unchanged.
        if (step >= MaxSteps || step < 0) return;

        CurrentStep = step;

        LineFill.Animate(Animation.Create(LineFill, 200.Milliseconds(), v => v.Width(GetStepWidth(ActualWidth) * CurrentStep))).RunInParallel();

        // The current circle fills with a 100 ms animation; earlier circles are set filled and
        // later ones empty.
        foreach (var item in CircleSteps)
        {
            if (item.Key == CurrentStep)
            {
                item.Value.Animate(Animation.Create(item.Value, 100.Milliseconds(), v => v.SetCssClass("circle-fill"))).RunInParallel();
            }
            else
            {
                await item.Value.SetCssClass(item.Key < CurrentStep ? "circle-fill" : "circle-empty");
            }
        }
    }
}
