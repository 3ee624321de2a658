/*
 * Each list row shows a word, its rank, its sentence with the word coloured, and a countdown to
 * the word's start measured against the parent page's clock. Refresh works out the seconds left
 * from the item's start and the page's current time, and the bound Time label reformats and
 * recolours from that value. The page calls Refresh on every row whenever its time changes.
 */
using Domain;
using System;
using Zebble;
using System.Threading.Tasks;

namespace UI.Pages
{
    partial class WordSummaryStart
    {
        public partial class Card
        {
            readonly Bindable<int> RemainingSeconds = new Bindable<int>();

            async Task RowTapped() => await PeekViewLearn.ShowAndWait(Item.Value.Word);

            public void Refresh()
            {
                if (Item?.Value == null) return;
                var relativeStart = Item.Value.StartMillisecond / 1000;
                // Integer division drops the milliseconds: a start of 65400 ms at page time
                // 00:00:20 gives 65 - 20 = 45 seconds. A negative value means the word has already
                // passed.
                RemainingSeconds.Value = relativeStart - (int)FindParent<WordSummaryStart>().Current.TotalSeconds;
            }

            public override async Task OnInitialized()
            {
                await base.OnInitialized();
                // The bound item can change after initialization, so the countdown is recomputed
                // on every change as well as once now.
                Item.Changed += Refresh;
                Refresh();
            }

            public override async Task OnPreRender()
            {
                await base.OnPreRender();
                AllChildren.Do(x => x.Height.Update());
            }

            public string GetRank(VideoWords.Item item) => "#" + item.Word.Rank.ToString();

            public string GetWord(VideoWords.Item item) => item.Word.Text.CapitaliseFirstLetter();

            string GetTimeString(int remaining)
            {
                var isPast = false;
                if (remaining < 0)
                {
                    isPast = true;
                    remaining *= -1;
                }

                var time = LocalTime.Today.AddSeconds(remaining);
                // For -75 the sign flips to 75, which formats as 00:01:15 and loses its leading
                // 00:, giving "01:15 ago".
                return "in ".Unless(isPast) + time.ToString("HH:mm:ss").TrimStart("00:") + " ago".OnlyWhen(isPast);
            }

            Color GetTimeColor(int remaining)
            {
                if (remaining <= 0) return (Color)"#bbb";
                // Less than 300 seconds to go shows red, and zero or past shows grey.
                if (remaining < 5.Minutes().TotalSeconds) return SolverioColors.Red;
                return SolverioColors.Black;
            }

            public string GetSubTitle(VideoWords.Item item) => item.Sentence.Replace(item.Word.Text, "<font color='#52becc'>" + item.Word.Text + "</font>");
        }
    }
}
