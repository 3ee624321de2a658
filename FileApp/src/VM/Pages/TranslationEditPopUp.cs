/*
 * Popup for choosing which translations of a word are linked to one word sense, with an optional
 * new translation typed in. Word, Translations, TranslationItems and Items are each derived from
 * the one before, all starting from Sense. Launch preselects the items whose SenseIds contain the
 * sense ID, copies that into each Item's flag and clears Text. Taps toggle items in Selected.
 * TapSubmit rewrites the links to match the selection, sends a vote for each linked translation,
 * adds any typed text, saves the result and closes with true. Leave turns true once leaving
 * starts.
 */
using Domain;
using Olive;
using System.Linq;
using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{
    class TranslationEditPopUp : PopUpScreen<TranslationEditPopUp>
    {
        readonly AnalyticsScope NavigationScope;
        public readonly Bindable<WordSense> Sense;
        Bindable<Word> Word => Sense.Get(x => x.Word);
        Bindable<string> WordText => Word.Get(x => x?.Text);
        public readonly Bindable<bool> Leave;
        public Bindable<WordTranslations> Translations => Word.Get(x => x.Translations());
        public BindableCollection<WordTranslations.Item> TranslationItems => Translations.Get<WordTranslations, WordTranslations.Item>(x => x.Items);
        public CollectionViewModel<Item> Items => TranslationItems.Get<WordTranslations.Item, WordTranslations.Item, Item>(x => x);
        public readonly BindableCollection<WordTranslations.Item> Selected;
        public readonly Bindable<string> Text;

        public static Task Launch(WordSense sense)
            => ShowPopUpWithResult(x =>
            {
                x.Sense.Set(sense);
                // Selected has to be filled before the Item flags are copied from it in the next
                // step.
                x.Selected.Replace(x.TranslationItems.Where(a => a.SenseIds.Contains(sense.ID)));
                x.Items.Do(i => i.Selected.Set(x.Selected.Value.Contains(i.Source)));
                x.Text.Set(string.Empty);
            }, Zebble.PageTransition.ZoomIn);

        protected override void NavigationCompleted()
        {
            base.NavigationCompleted();
            Analytics.Record(NavigationScope, "open", new { WordText });
            Leave.Set(false);
        }

        protected override void LeaveStarted()
        {
            base.LeaveStarted();
            Leave.Set(true);
        }

        void ToggleSelected(WordTranslations.Item item)
        {
            if (Selected.Value.Contains(item)) Selected.Remove(item);
            else Selected.Add(item);

            // Resyncs every Item after each toggle so its flag matches Selected.
            Items.Do(x => x.Selected.Set(Selected.Value.Contains(x.Source)));
        }

        public async Task TapSubmit()
        {
            await TranslationItems.DoAsync(async x =>
            {
                // Selected items are linked and voted for; every other item is unlinked, so the
                // sense ends up linked to exactly the selection.
                if (Selected.Contains(x))
                {
                    x.Link(Sense);
                    await new TranslationVoteQueueMessage(Word, Sense, x.Translation).Send();
                }
                else x.UnLink(Sense);
            });

            // Typed text is trimmed; blank or irrelevant text is ignored, otherwise an entry for
            // it is fetched or added and then linked.
            if (Text.Value.Trim() is var text && text.HasValue() && !WordTranslations.IsIrrelevant(text))
            {
                Translations.Value.GetOrAdd(text).Link(Sense);
                await new Domain.TranslationVoteQueueMessage(Word, Sense, text).Send();
            }

            // Saves once, after all the link changes are made.
            Domain.Translation.UpdateTranslations(Word, Translations);
            Analytics.Record(NavigationScope, "submit", new { WordText });
            await PopUpScreen<TranslationEditPopUp, bool>.HidePopUpWithResult(true);
        }

        public Task TapClose() => HidePopUpWithResult(false);

        public class Item : ViewModel<WordTranslations.Item>
        {
            static TranslationEditPopUp Parent => The<TranslationEditPopUp>();
            public Bindable<string> Translation => Source.Get(x => x.Translation);
            public Bindable<Zebble.Color> BackgroundColor => Selected.Get(x => x ? SolveRioColors.Shade1 : SolveRioColors.Eggplant.OrIfDark(SolveRioColors.Violet));
            public Bindable<Zebble.Color> TextColor => Selected.Get(x => x ? SolveRioColors.Text : SolveRioColors.White);
            /// <summary>
            /// True when this Item sits at the last position in the parent's Items.
            /// </summary>
            public Bindable<bool> IsLastItem => Source.Get(x => Parent.Items.IndexOf(this) == Parent.Items.Count() - 1);
            public readonly Bindable<bool> Selected = new Bindable<bool>();

            public void Tap() => Parent.ToggleSelected(Source);
        }
    }
}
