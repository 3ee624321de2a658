/*
 * Picks a word for the user to learn first and shows it as a selectable item, or goes to learning
 * goal selection when the user has no unknown words. Launch prefers the unknown word with the
 * lowest rank, and otherwise draws one from the rank-ordered word list. It loads that word's
 * content for its first sense and opens the page, with a waiting dialog shown throughout.
 * Continuing or tapping the item opens the learn page for the selected word; skipping opens
 * learning goal selection.
 */
using Domain;

namespace VM.Pages
{
    class FirstWordSelection : OnboardingBase
    {
        static readonly AnalyticsScope OnboardingScope;
        public readonly CollectionViewModel<Item> Items = new();
        public readonly Bindable<WordInfo> Selected = new();

        public class WordInfo
        {
            public Word Word { get; set; }

            public WordSense Sense { get; set; }
        }

        public Bindable<bool> HasSelected => Selected.Get(x => x != null);

        public static async Task Launch()
        {
            if (UserSession.Current.Unknown.Count() == 0)
            {
                await LearningGoal.Launch(false);
                return;
            }

            ViewModel.Dialogs.ShowWaiting(true);
            try
            {
                List<WordInfo> selectedWords = new List<WordInfo>();

                Word selected = null;
                // The range holds one element, so the body runs once and builds a single item;
                // selected is passed as the word to exclude, which is null on this pass.
                await Enumerable.Range(0, 1).Do(async _ =>
                {
                    selected = SelectUnknowWord(selected) ?? SelectWordBasedOnRank(selected);

                    // Reached when neither source yields a word; the exception propagates after
                    // the finally block hides the waiting dialog.
                    if (selected == null) throw new Exception("Error occurred during word selection in the onboarding learning procedure.");

                    selectedWords.Add(new WordInfo
                    {
                        Word = selected,
                        Sense = (await selected.Content()).Senses.First()
                    });
                });

                Analytics.Record(OnboardingScope, "enter");

                await Forward<FirstWordSelection>(page =>
                {
                    page.Progress.Set(0.415f);
                    page.Items.Replace(selectedWords);
                    page.SetSelection(selected);
                    page.PageTitle.Set("Learn your first word");
                }, PageTransition.SlideHorizontallyFromRight);
            }
            finally
            {
                // The waiting dialog is hidden after navigation, or when an exception occurs above.
                ViewModel.Dialogs.HideWaiting();
            }
        }

        void SetSelection(Word selected)
        {
            // The stored WordInfo holds only the word, without its sense; TapContinue reads just
            // its Word.
            Selected.Set(new WordInfo { Word = selected });
            Items.Do(i => i.Selected.Set(selected == i.Word));
        }

        static Word SelectUnknowWord(Word exception = null) => UserSession.Current.Unknown.Words().Except(exception).WithMin(x => x.Rank);

        static Word SelectWordBasedOnRank(Word exception = null)
        {
            // The draw starts at a block of 100 chosen by range index: index 5 gives 6 * 100 =
            // 600, and Next then picks a position from 600 to 699 in rank order.
            var firstElement = (UserSession.Current.SelectedRangeIndex + 1).LimitMin(4) * 100;
            return Words.AllWords().Except(exception).OrderBy(x => x.Rank).ToArray()[new Random().Next(firstElement, firstElement + 100)];
        }

        public Task TapContinue()
        {
            Analytics.Record(OnboardingScope, "continue");
            return NewLearn.Launch(Selected.Value.Word, fromOnboarding: true);
        }

        public Task TapSkip()
        {
            Analytics.Record(OnboardingScope, "skip");
            return LearningGoal.Launch(false);
        }

        public class Item : ViewModel<WordInfo>
        {
            static FirstWordSelection Parent => ViewModel.The<FirstWordSelection>();
            public readonly Bindable<bool> Selected = new();
            public Bindable<WordSense> Sense => base.Source.Get(x => x.Sense);
            public Bindable<Word> Word => Source.Get(x => x.Word);
            public Bindable<string> WordText => Word.Get(x => x.ToString());

            public Task SelectWord()
            {
                Analytics.Record(OnboardingScope, "choose");
                return Parent.TapContinue();
            }
        }
    }
}
