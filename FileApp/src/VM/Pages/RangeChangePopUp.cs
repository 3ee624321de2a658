/*
 * Asks how far to move through a word list that seems too easy or too difficult, and returns the
 * chosen jump (0 when nothing is chosen or the popup is closed). Launch skips the popup when a
 * persisted "don't ask again" flag is set or there is too little room to move. The offered items
 * are rebuilt from the current range index.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    class RangeChangePopUp : PopUpScreen<RangeChangePopUp, int>
    {
        static BoolFlagFile RangeChangePopUpShowingFlagFile = new("RangeChangePopUpShowing");

        public Bindable<bool> GoAhead = new();
        public Bindable<int> TotalRangeCount = new();
        Bindable<int> ShowingCount = new();
        public Bindable<bool> DontAskAgain = new();

        readonly Bindable<ItemInfo> Selected = new();
        readonly Bindable<int> CurrentRangeIndex = new();

        public class ItemInfo
        {
            public bool GoAhead { get; set; }
            public int Jump { get; set; }
            public string Text { get; set; }

            public ItemInfo(int jump, bool forward)
            {
                // The text shows the jump in hundreds of words: a backward jump of 5 reads "Jump
                // back 500 words".
                GoAhead = forward; Jump = jump; Text = $"Jump {"back".OnlyWhen(!forward)} {jump * 100} words";
            }
        }

        IEnumerable<ItemInfo> GenerateItems(int currentRange)
        {
            var jumps = new List<int> { 20, 10, 5, 2, 1 };
            // Jumps that would overshoot are removed. The room going ahead is the total minus the
            // current index, and going back it is the current index. With a total of 30, current
            // 25 and going ahead, the room is 5, which leaves 5, 2 and 1, shown as 1, 2, 5.
            jumps.RemoveWhere(x => x > (GoAhead ? TotalRangeCount - CurrentRangeIndex : CurrentRangeIndex));

            foreach (var jump in jumps.Take(3).OrderBy(x => x))
                yield return new ItemInfo(jump, GoAhead);
        }

        public class Item : ViewModel<ItemInfo>
        {
            public readonly Bindable<bool> Selected = new();

            static RangeChangePopUp Parent => The<RangeChangePopUp>();

            public Bindable<string> Text => Source.Get(x => x.Text);

            public void Tap() => Parent.SetSelection(Source);
        }

        public CollectionViewModel<Item> Items => CurrentRangeIndex.Get(GenerateItems);
        public Bindable<string> Title => GoAhead.Get(x => x ? "Too easy?" : "Too difficult?");
        /// <summary>
        /// The checkbox stays hidden while ShowingCount is below 3, and ShowingCount goes up on
        /// each launch.
        /// </summary>
        public Bindable<bool> HideDontAsk => ShowingCount.Get(x => x < 3);

        public void ToggleCheck()
        {
            DontAskAgain.Set(!DontAskAgain);
            // Refreshing Selected re-evaluates HasSelected, because ticking the box alone is
            // enough to continue.
            Selected.Refresh();
        }

        public Bindable<bool> HasSelected => Selected.Get(x => DontAskAgain || x != null);

        public static Task<int> Launch(bool goAhead, int currentRange, int totalRangeCount)
        {
            // Do not show if already showing
            if (RangeChangePopUpShowingFlagFile.IsSet()) return Task.FromResult(0);

            // Do not show if the range is too small
            var minPoint = (totalRangeCount * 0.02f).LimitMin(1);
            if (!goAhead && minPoint >= currentRange) return Task.FromResult(0);
            if (goAhead && minPoint >= totalRangeCount - currentRange) return Task.FromResult(0);

            return ShowPopUpWithResult(x =>
            {
                x.GoAhead.Set(goAhead);
                x.TotalRangeCount.Set(totalRangeCount);
                x.ShowingCount.Set(x.ShowingCount + 1);
                x.CurrentRangeIndex.Set(currentRange);
                x.Selected.Set(null);
            });
        }

        void SetSelection(ItemInfo item)
        {
            Selected.Set(item);
            // Marks only the item whose source is the same object as the selection.
            Items.Do(x => x.Selected.Set(item == (object)x.Source));
        }

        public async Task TapContinue()
        {
            if (Selected.Value == null && DontAskAgain == false) return;

            if (DontAskAgain) RangeChangePopUpShowingFlagFile.Set(true);
            await HidePopUpWithResult(Selected?.Value?.Jump ?? 0);
        }

        public Task TapClose()
        {
            if (DontAskAgain) RangeChangePopUpShowingFlagFile.Set(true);
            return HidePopUpWithResult(0);
        }
    }
}
