/*
 * Popup that lets the user pick when to review a word next, and returns whether a choice was
 * applied along with the chosen option. Launch sets Learning and the definition-popup flag, then
 * preselects the recommended option. Options come from GenerateItems and are wrapped as Item view
 * models; tapping one calls SetSelection. An option counts as recommended only if its text
 * contains "recommended". TapContinue closes the popup with the selection and then runs that
 * option's Apply on the Learning.
 */
using Domain;
using Olive;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{
    class ReviewPlanPopUp : PopUpScreen<ReviewPlanPopUp, (bool apply, ReviewPlanPopUp.ItemInfo)>
    {
        public readonly Bindable<Learning> Learning = new Bindable<Learning>();
        public readonly Bindable<bool> IsFromDefinitionPopUp = new Bindable<bool>();

        /// <summary>
        /// True only for a never-learnt word when the popup was not opened from the definition
        /// popup.
        /// </summary>
        public Bindable<bool> IsNew => Learning.Get(x => x.NeverLearnt() && IsFromDefinitionPopUp == false);
        public Bindable<string> Title => Learning.Get(x => x.Word.ToString());
        public Bindable<string> FirstLearntText => Learning.Get(x => !x.EverLearnt() ? $"'{x.Word}' is the top word in your 'should-learn' list." : "First learnt: " + ToProperTime(x.DateFirstExposed()));
        public Bindable<string> TotalRememberedText => Learning.Get(x => x.EverLearnt() ? $"Total remembered: {x.RememberCount.ToTimesString()}" : "");
        /// <summary>
        /// Measures the time from today's midnight; if the natural-time text is empty it shows
        /// "Today", otherwise it adds " ago".
        /// </summary>
        public static string ToProperTime(DateTime time) => (DateTime.Today.Subtract(time).ToNaturalTime(1, true) is var result && result.HasValue() ? result + " ago" : "Today");
        readonly Bindable<ItemInfo> Selected = new Bindable<ItemInfo>();

        public CollectionViewModel<Item> Items => Learning.Get<Learning, ItemInfo, Item>(GenerateItems);

        /// <summary>
        /// Example for a learnt word with next = 3: Tomorrow, 2 days, 3 days (recommended), a week,
        /// 2 weeks, a month, Never. With next = 45: Tomorrow, a week, a month, the delay text
        /// (recommended), Never. With next = 7, "a week" is the recommended one.
        /// </summary>
        IEnumerable<ItemInfo> GenerateItems(Learning learning)
        {
            var next = learning.GetNextDelay();
            if (learning.NeverLearnt())
            {
                yield return new ItemInfo("Learn Now" + " (recommended)".OnlyWhen(next == 1)) { Apply = x => { x.RememberNextDays(1); return NewLearn.Launch(x.Word); } };
                yield return new RejectItemInfo("Learn Later") { Apply = x => { KnowledgeState.LearnLater.AddToData(x.WordId); return Task.CompletedTask; } };
                yield return new RejectItemInfo("Add to 'Already Knew'") { Apply = x => { UserSession.Knowledge.AddToKnew(x.Word); return Task.CompletedTask; } };
            }
            else
            {
                yield return new ItemInfo("Tomorrow" + " (recommended)".OnlyWhen(next == 1)) { Apply = x => { x.RememberNextDays(1); return Task.CompletedTask; } };
                if (next < 30) yield return new LaterItemInfo("2 days", 2, next);
                if (next.IsAnyOf(3, 4)) yield return new LaterItemInfo($"{next} days", next.Value, next);
                yield return new LaterItemInfo("a week", 7, next);
                if (next > 1 && next < 30) yield return new LaterItemInfo("2 weeks", 14, next);
                yield return new LaterItemInfo("a month", 30, next);
                if (next > 30) yield return new ItemInfo(learning.GetNextDelayText() + " (recommended)") { Apply = x => { x.RememberNextDays(next.Value); return Task.CompletedTask; } };
                // Adds the word to the already-knew list, then tells the hosting page if it
                // implements IDecisionHostPage; otherwise it falls back through OrCompleted.
                yield return new ItemInfo("Never, I won't forget it") { Apply = x => { UserSession.Knowledge.AddToKnew(x.Word); return ((ViewModel.Page as IDecisionHostPage)?.AlreadyKnewTapped(x.Word)).OrCompleted(); } };
                if (learning.Word.IsTooHard()) yield return new ItemInfo("Remove (learn later)") { Apply = x => { x.RememberNextDays(180); return Task.CompletedTask; } };
            }
        }

        /// <summary>
        /// Re-evaluates the values derived from Learning when the flag changes, because Launch sets
        /// the flag after Learning.
        /// </summary>
        public ReviewPlanPopUp() => Learning.RefreshOn(IsFromDefinitionPopUp);

        /// <summary>
        /// The first option marked recommended, or null if there is none.
        /// </summary>
        Bindable<ItemInfo> Recommended => Items.Get(x => x.FirstOrDefault(i => i.IsRecommended)?.Source);

        public Bindable<bool> HasSelected => Selected.Get(x => x != null);

        /// <summary>
        /// The order matters here: Learning must be set before Recommended is read, because the
        /// options are derived from it.
        /// </summary>
        public static Task<(bool apply, ItemInfo)> Launch(Learning learning, bool isFromDefinitionPopUp = false)
            => ShowPopUpWithResult(x => { x.Learning.Set(learning); x.IsFromDefinitionPopUp.Set(isFromDefinitionPopUp); x.SetSelection((ItemInfo)x.Recommended); }, Zebble.PageTransition.ZoomIn);

        /// <summary>
        /// Marks only the Item whose source matches as selected, so at most one shows as selected.
        /// </summary>
        void SetSelection(ItemInfo item)
        {
            if (Selected == item) return;

            Selected.Set(item);
            Items.Do(x => x.Selected.Set((Bindable<ItemInfo>)item == (Bindable<ItemInfo>)x.Source));
        }

        public async Task TapContinue()
        {
            if (Learning.Value is null || Selected.Value is null) return;
            // The popup is hidden before Apply runs, so any navigation Apply starts, such as
            // NewLearn, happens after it closes.
            await HidePopUpWithResult((true, Selected));
            Selected.Value.Apply?.Invoke(Learning);
        }

        public Task TapClose() => HidePopUpWithResult((false, null));

        public class ItemInfo
        {
            public string Text { get; set; }
            public Func<Learning, Task> Apply { get; set; }

            /// <summary>
            /// Uses a case-insensitive substring match; a null Text counts as not recommended.
            /// </summary>
            public bool IsRecommended => Text?.Contains("recommended", caseSensitive: false) == true;

            public ItemInfo(string text) => Text = text;
        }

        public class RejectItemInfo : ItemInfo
        {
            public RejectItemInfo(string text) : base(text) { }
        }

        public class Item : ViewModel<ItemInfo>
        {
            static ReviewPlanPopUp Parent => The<ReviewPlanPopUp>();
            public Bindable<string> Text => Source.Get(x => x.Text);
            public readonly Bindable<bool> Selected = new Bindable<bool>();
            public Bindable<bool> IsRecommended => Source.Get(x => x.IsRecommended);

            public void Tap() => Parent.SetSelection(Source);
        }

        public class LaterItemInfo : ItemInfo
        {
            /// <summary>
            /// For example, label "2 days" with days 2 and suggestion 2 gives "Remember it after 2
            /// days (recommended)", and applying it schedules the word 2 days ahead.
            /// </summary>
            public LaterItemInfo(string label, int days, int? suggestion) : base($"Remember it after {label}" + " (recommended)".OnlyWhen(days == suggestion)) => Apply = x => { x.RememberNextDays(days); return Task.CompletedTask; };
        }
    }
}
