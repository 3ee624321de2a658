/*
 * Draws a word list's knowledge split as three bars in a row. The known and unknown widths are
 * percentages of the word count, and the uncertain bar fills the space left between them. The bars
 * are recomputed on first show, on every page revisit, and when List is set while shown.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;

namespace Zebble
{
    class KnowledgeIndicator : Row
    {
        Canvas KnownBar, UncertainBar, UnknownBar;

        WordList list;
        public WordList List
        {
            get => list;
            set
            {
                list = value;
                if (IsShown) UpdateBars();
            }
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            KnownBar = new Canvas { Id = "KnownBar" };
            UncertainBar = new Canvas { Id = "UncertainBar" }.Width(Length.AutoStrategy.Container);
            UnknownBar = new Canvas { Id = "UnknownBar" };
            ClipChildren = true;

            await Add(KnownBar);
            await Add(UncertainBar);
            await Add(UnknownBar);

            await NowAndOnPageRevisiting(UpdateBars);
        }

        public void UpdateBars()
        {
            var count = List.Words.Length;
            // An empty list zeroes both sized bars, which also avoids taking a percentage of a
            // zero count.
            if (count == 0) { KnownBar.Width(0); UnknownBar.Width(0); return; }

            KnownBar.Width(List.Known().Count().AsPercentageOf(count).Percent());
            UnknownBar.Width(List.Unknown().Count().AsPercentageOf(count).Percent());
        }
    }
}
