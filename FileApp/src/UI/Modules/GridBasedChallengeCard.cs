/*
 * Lays out a challenge card's four choices as a 2×2 grid. The constructor creates the choices and
 * trims their outer borders, and OnInitializing adds the question and both rows. Once the card is
 * shown, it gives the text in each row equal heights. The one-parameter form uses
 * DefaultChoiceButton for the choices.
 */
namespace UI.Modules;

using System.Linq;
using System.Threading.Tasks;
using Olive;
using Zebble;

class ChoiceRow : Row
{
    /// <summary>
    /// With ClipChildren false, children can draw outside the row's bounds.
    /// </summary>
    public ChoiceRow() => ClipChildren = false;
}

abstract class GridBasedChallengeCard<TQuestion> : GridBasedChallengeCard<TQuestion, DefaultChoiceButton>
    where TQuestion : View, new()
{
}

abstract class GridBasedChallengeCard<TQuestion, TChoice> : ChallengeCard<TQuestion, TChoice>
      where TQuestion : View, new()
    where TChoice : View, new()
{
    readonly TChoice Choice1, Choice2, Choice3, Choice4;

    readonly Row FirstRow = new ChoiceRow();
    protected Row SecondRow = new ChoiceRow();

    protected GridBasedChallengeCard()
    {
        Choice1 = CreateChoice(0);
        Choice2 = CreateChoice(1);
        Choice3 = CreateChoice(2);
        Choice4 = CreateChoice(3);

        // Border edges are removed on the grid's outside: the left column on the left, the right
        // column on the right, and the bottom row on the bottom.
        Choice1.Border(left: 0);
        Choice2.Border(right: 0);
        Choice3.Border(bottom: 0, left: 0);
        Choice4.Border(bottom: 0, right: 0);
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        await QuestionContainer.Add(Question, awaitNativeAddition: false).ConfigureAwait(false);

        await FirstRow.AddRange(new[] { Choice1, Choice2 });
        await SecondRow.AddRange(new[] { Choice3, Choice4 });

        await ChoicesContainer.AddAt(0, FirstRow, awaitNativeAddition: false);
        await ChoicesContainer.AddAt(1, SecondRow, awaitNativeAddition: false);

        await this.WhenShown(() =>
        {
            foreach (var row in new[] { FirstRow, SecondRow })
            {
                // Only ChoiceWithImage labels are equalized, and only when a row has at least two;
                // heights of 40 and 55 both become 55.
                var contentLabels = row.AllDescendents().OfType<ChoiceWithImage>().Select(c => c.ContentValue).ToArray();
                if (contentLabels.HasMany())
                {
                    var maxHeight = contentLabels.Max(x => x.ActualHeight);

                    contentLabels.Do(x => x.Height(maxHeight));
                }
            }
        }).ConfigureAwait(false);
    }
}
