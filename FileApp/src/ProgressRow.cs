/*
 * A 4-pixel rounded row holding three coloured bars side by side, each as wide as its count's
 * percentage of the total. Setters ignore unchanged values. Subject fills all four counts from a
 * word list.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;
using Olive;

class ProgressRow : Row
{
    int total, known, learning, unknown;
    public int Total
    {
        set
        {
            if (total == value) return;
            total = value;
            // Every bar's percentage depends on the total, so all three are resized.
            KnownBar.WithCount(known, total);
            LearningBar.WithCount(learning, total);
            UnknownBar.WithCount(unknown, total);
        }
    }

    public int Known
    {
        set
        {
            if (known == value) return;
            // For example, known 25 of total 100 gives a bar of 25% width.
            KnownBar.WithCount(known = value, total);
        }
    }

    public int Learning
    {
        set
        {
            if (learning == value) return;
            LearningBar.WithCount(learning = value, total);
        }
    }

    public int Unknown
    {
        set
        {
            if (unknown == value) return;
            UnknownBar.WithCount(unknown = value, total);
        }
    }

    /// <summary>
    /// Fills the bars from the subject's words: known, to learn and not yet uncovered.
    /// </summary>
    public Subject Subject
    {
        set
        {
            var words = value?.WordsSense;
            // A null subject or word list leaves the bars unchanged.
            if (words?.Words is null) return;
            // Total is set first, so the following counts are measured against the new total.
            Total = words.Words.Length;
            Known = words.Known().Count();
            Learning = words.Unknown().Count();
            Unknown = words.Uncertain().Count();
        }
    }

    readonly Bar KnownBar = new Bar().BackgroundColor(SolveRioColors.Turquoise),
             LearningBar = new Bar().BackgroundColor(SolveRioColors.Violet2),
              UnknownBar = new Bar().BackgroundColor(SolveRioColors.Violet);

    public ProgressRow() => this.BackgroundColor(SolveRioColors.Light2).Height(4).BorderRadius(2);

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        // The insertion order sets the left-to-right order of the bars.
        await AddRange(new[] { KnownBar, LearningBar, UnknownBar });
    }

    class Bar : Canvas
    {
        public Bar() => this.Height(Length.AutoStrategy.Container);

        public void WithCount(int value, int total) => this.Width(value.AsPercentageOf(total).Percent());
    }
}
