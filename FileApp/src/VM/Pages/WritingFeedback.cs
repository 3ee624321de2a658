/*
 * Displays writing tips for a piece of text, one tip at a time. Launch navigates to the page with
 * the text stored and earlier tips cleared. Once navigation completes, Fetch requests the tips,
 * replaces the list and resets to the first tip, showing an alert if the request fails. The
 * previous and next taps step CurrentIndex through the list, and Final renders the text with the
 * current tip's fragment wrapped in a red font tag.
 */
namespace VM.Pages
{
    using System.Linq;
    using Domain;
    using Olive;
    using SolveRio;
    using Zebble;
    using SolveRio.Apis;

    partial class WritingFeedback : FullScreen
    {
        readonly AnalyticsScope ChatBotScope;
        readonly Bindable<string> Original = new();
        public readonly Bindable<bool> IsLoading = new();
        public readonly BindableCollection<WritingFeedbackModel.Item> Items = new();
        public readonly Bindable<int> CurrentIndex = new();
        public readonly Bindable<int> InputHeight = new();

        public Bindable<int> ItemCount => Items.Get(x => x.Count);
        public Bindable<bool> HasItems => ItemCount.Get(x => x > 0);

        /// <summary>
        /// Shows the index plus one. RefreshOn(Items) updates the text when a fetch replaces the
        /// list while CurrentIndex stays at 0; for example, index 0 with five tips reads "Tip 1 of
        /// 5".
        /// </summary>
        public Bindable<string> CounterText => CurrentIndex.Get(x => $"Tip {x + 1} of {ItemCount}").RefreshOn(Items);
        public Bindable<bool> HasPrevious => CurrentIndex.Get(x => x > 0);
        public Bindable<bool> HasNext => CurrentIndex.Get(x => x < ItemCount - 1).RefreshOn(Items);
        public Bindable<bool> CanMove => HasPrevious.Get(x => x || HasNext).RefreshOn(Items);

        public Bindable<string> Suggestion => CurrentItem.Get(x => x?.Suggestion);
        public Bindable<bool> HasSuggestion => Suggestion.Get(x => x.HasValue());
        public Bindable<string> Reason => CurrentItem.Get(x => x?.Reason);

        /// <summary>
        /// Chooses which occurrence of the fragment to highlight. A single occurrence is replaced
        /// outright; otherwise it uses the occurrence at the tip's own Index if that is one of
        /// them, else the first. For example, fragment "is" found at 3 and 10 with Index 10
        /// highlights position 10; with Index 7 it highlights position 3.
        /// </summary>
        public Bindable<string> Final => CurrentItem.Get(x =>
        {
            var original = Original.Value;
            // With no current tip, such as before the tips load, the text is shown unchanged.
            if (x == null) return original;

            var replacement = $"<font color=\"{SolveRioColors.Red}\">{x.Fragment}</font>";
            var indices = original.AllIndices(x.Fragment).ToArray();

            if (indices.None()) return original;

            if (indices.IsSingle()) return original.Replace(x.Fragment, replacement);
            // Remove followed by Insert at the same index swaps only that occurrence for the
            // tagged fragment and leaves the other occurrences plain.
            if (indices.Contains(x.Index)) return original.Remove(x.Index, x.Fragment.Length).Insert(x.Index, replacement);

            return original.Remove(indices[0], x.Fragment.Length).Insert(indices[0], replacement);
        });

        public static Task Launch(string original)
        {
            return Mvvm.ViewModel.Forward<WritingFeedback>(x =>
            {
                x.Original.Set(original);
                x.IsLoading.Set(true);
                x.Items.Clear();
                x.CurrentIndex.Set(0);
            }, PageTransition.SlideForward);
        }

        protected override async Task NavigationCompletedAsync()
        {
            await base.NavigationCompletedAsync();
            await Fetch();
        }

        public async Task Fetch()
        {
            IsLoading.Set(true);
            var model = new WritingFeedbackModel();
            try
            {
                var result = await model.Fetch<Gpt4Api>(Original.Value);
                Items.Set(result);
                CurrentIndex.Set(0);
            }
            catch
            {
                Dialogs.Alert("Oops. Something went wrong. Please try again.");
            }
            finally
            {
                IsLoading.Set(false);
            }
        }

        public async Task TapPrevious()
        {
            // At the first tip the tap does nothing and records no analytics.
            if (CurrentIndex == 0) return;
            Analytics.Record(ChatBotScope, "Previous");
            CurrentIndex.Set(CurrentIndex - 1);
        }

        public async Task TapNext()
        {
            if (CurrentIndex == ItemCount - 1) return;
            Analytics.Record(ChatBotScope, "Next");
            CurrentIndex.Set(CurrentIndex + 1);
        }

        /// <summary>
        /// Starting over just navigates back to the previous page, where the text can be entered
        /// again.
        /// </summary>
        public Task TapStartOver() => Back(PageTransition.SlideBack);

        static string[] FreeEmails = ("gmail.com,outlook.com,yahoo.com,mail.ru,yandex.com,aol.com,zoho.com,protonmail.com,gmx.com,mail.com,icloud.com,hotmail.com,rediff.com,qq.com,naver.com,126.com,163.com,sina.com,"
            + "daum.net,tutanota.com,fastmail.com,yopmail.com,10minutemail.com,hushmail.com,lycos.com,inbox.com,excite.com,mailfence.com,libero.it,web.de,onet.pl,rambler.ru,laposte.net,freemail.hu,mail.bg,interia.pl,mail.ee,abv.bg,terra.com.br,seznam.cz,uk2.net").Split(',');
    }
}
