/*
 * Three-segment bar showing the shares of a word list's known, uncovered and unknown words,
 * refreshed now and whenever the page is revisited.
 */
using Domain;
using System.Linq;
using System.Threading.Tasks;

namespace Zebble
{
    public class ReverseKnowledgeIndicator : Row
    {
        Canvas KnownBar, UnknownBar, UncoverBar;

        public WordList List { get; set; }
        
        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            KnownBar = new Canvas { Id = "KnownBar", CssClass = "bar" };
            UncoverBar = new Canvas { Id = "UncoverBar", CssClass = "bar" };
            UnknownBar = new Canvas { Id = "UnknownBar", CssClass = "bar" };

            await Add(KnownBar);
            await Add(UncoverBar);
            await Add(UnknownBar);

            await NowAndOnPageRevisiting(UpdateBars);
        }
        
        public void UpdateBars()
        {
            // An empty list shows the middle bar at full width, which avoids dividing by zero.
            var total = List.Words.Length;
            if (total == 0)
            {
                KnownBar.Width(0);
                UncoverBar.Width(100.Percent());
                UnknownBar.Width(0);
                return;
            }

            var known = List.Known().Count() * 100d / total;
            // Nonzero shares under 2% are raised to 2% so the segment stays visible: 1 known word
            // out of 200 is 0.5%, shown as 2%.
            if (known > 0 && known < 2) known = 2;

            var unknown = List.Unknown().Count() * 100d / total;
            if (unknown > 0 && unknown < 2) unknown = 2;

            // The middle bar takes whatever is left: with 1 known and 1 unknown out of 200 it gets
            // 100 - 2 - 2 = 96%.
            var uncover = 100 - known - unknown;
            KnownBar.Width(known.Percent());
            UncoverBar.Width(uncover.Percent());
            UnknownBar.Width(unknown.Percent());
        }
    }
}
