/*
 * Base for a game's question views. It holds the current question in a bindable and records the
 * user's choice through SubmitAnswer. It then shows feedback on the tapped button and raises
 * Answered for listeners.
 */
using UI.Modules;
namespace UI.Views;

using System.Threading.Tasks;
using Domain;
using UI.Pages;
using Zebble;

public abstract class GameQuestionView : Stack
{
    /// <summary>
    /// Static, so one flag is shared by every question view: while any submission is running,
    /// further taps on any instance are dropped.
    /// </summary>
    public static bool IsBusy;
    public readonly Bindable<GameQuestion> Question = new();
    public readonly AsyncEvent Answered = new(nameof(Answered));

    protected int Score => Question.Value?.Score ?? 0;

    protected bool IsAnswered() => Question.Value?.UserChoice.HasValue() == true;

    public virtual Task Activate() => Task.CompletedTask;

    protected string GetQuestionText() => Question.Value?.Definition.ToString();

    public Word Answer => Question.Value?.Answer;

    public async Task SubmitAnswer(TextView button, string userChoice = null)
    {
        if (IsBusy)
            return;

        IsBusy = true;

        try
        {
            // An explicit userChoice wins; otherwise the tapped button's text is the choice.
            Question.Value.UserChoice = userChoice ?? button?.Text;
            await ApplyVisualFeedback(button);

            await Answered.Raise();
        }
        finally
        {
            IsBusy = false;
        }
    }

    protected virtual async Task ApplyVisualFeedback(TextView button)
    {
        if (button == null)
            return;

        // After the highlight finishes, the button goes back to a white background with black
        // text.
        await button.Highlight(Question.Value.Status).ContinueWith(x =>
            button.Background(Colors.White).TextColor(SolverioColors.Black));
    }
}
