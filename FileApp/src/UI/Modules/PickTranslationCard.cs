/*
 * A lesson card that lists up to three translations labelled A, B and C and accepts the first tap
 * on the correct one. A correct tap highlights the row, calls Succeeded and enables the main
 * button. A wrong tap plays the incorrect sound and highlights the row as wrong. Verify just
 * reports whether the right choice has been picked.
 */
using Domain;

namespace UI.Modules;

using static Domain.AudioContext;
using static Domain.SolveRioColors;

class PickTranslationCard : LessonCard<Domain.PickTranslationCard>
{
    /// <summary>
    /// Set to true only by a correct tap. Until then it stays null, which Verify treats as false.
    /// </summary>
    bool? Selected;

    public PickTranslationCard(Domain.PickTranslationCard card) : base(card) { }

    protected override string Instruction => "Pick the correct translation";

    protected override async Task AddComponents()
    {
        // The faded button shows that Check has no effect until a correct choice is made.
        Button.Opacity(0.3f);
        // Empty options are removed before letters are given, so the labels stay consecutive.
        var choices = (await Card.GetAll()).Except(string.Empty).Select((x, i) => new { Text = x, Letter = "ABC"[i].ToString() });
        foreach (var choice in choices)
        {
            var row = await Add(new Row().Padding(15).Margin(top: 10).BackgroundColor(Shade1).BorderRadius(3).Width(80.Percent()));
            row.On(x => x.Tapped, ChoiceTapped);
            await row.Add(new Regular().Text(choice.Letter).TextColor(Turquoise).Width(20));
            await row.Add(new Regular().Text(choice.Text));
            row.CenterHorizontally();
        }
    }

    async Task ChoiceTapped(TouchEventArgs args)
    {
        // After a correct pick, further taps on choices are ignored.
        if (Selected.GetValueOrDefault()) return;
        // The last TextView in the row holds the choice text; the letter label comes before it.
        if (args.View.Descendents<TextView>().Last().Text == Card.Correct)
        {
            await args.View.Highlight(UserAnswerStatus.Correct);
            Selected = true;
            await Succeeded();
            Button.Opacity = 1;
        }
        else
        {
            await Play(DingSound.IncorrectAnswer);
            await args.View.Highlight(UserAnswerStatus.Wrong, animate: true);
        }
    }

    protected override Task<bool> Verify() => Task.FromResult(Selected.GetValueOrDefault());
}
