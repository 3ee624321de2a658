/*
 * A popup that quizzes the user on a word's meaning by showing three lettered definitions: the
 * word's own and two wrong answers. The constructor picks and shuffles the choices. Building the
 * view turns each choice into a tappable row that holds its word. A tap compares that word with
 * the target, marks the row's letter, highlights it and closes the popup with the status cast to
 * int; closing without an answer yields -1. SetResult completes ResultTask only once.
 */
using Domain;
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using UI.Modules;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    public class ChallengeMePopup : BaseModal, IPopupWithResult<int>
    {
        readonly WordSense Sense;
        /// <summary>
        /// The target word plus two wrong answers in random order, so the correct answer's position
        /// changes each time.
        /// </summary>
        readonly Word[] Choices;
        public ScrollView Scroller;
        /// <summary>
        /// Reassigned for every choice, so after building it refers only to the last row.
        /// </summary>
        public Row AnswerContainer;
        public TextView cardIndex;
        public TextView cardMeaning;

        public Word Word { get; set; }
        public TaskCompletionSource<int> ResultTask { get; } = new TaskCompletionSource<int>();

        public ChallengeMePopup(Word word, WordSense sense)
        {
            Word = word ?? throw new ArgumentNullException(nameof(word));
            Sense = sense;
            // Throws before any other state is set, so a popup never exists without a target word.
            Choices = WrongAnswers.For(Word, 2).Concat(Word).Randomize().ToArray();
            Title.Set($"{Word}...?");
        }

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Scroller = new ScrollView { Id = "Scroller" };
            var __stack1 = new Stack { };
            await Scroller.Add(__stack1, animate: false); await Content.Add(Scroller, animate: false);
            foreach (var choice in Choices)
            {
                // Each row gets a tap handler, and the choice it stands for is stored in its Data
                // so the tap can recover it.
                AnswerContainer = new Row { Id = "AnswerContainer", AutoFlash = false }
                .On(x => x.Tapped, (TouchEventArgs arg) => ChoiceTapped(arg));
                AnswerContainer.Data["word"] = choice;
                // The letter comes from the choice's position: 65 is 'A', so index 0 gives "A" and
                // index 2 gives "C".
                cardIndex = new TextView { Id = "cardIndex", TextAlignment = Alignment.Center, Text = Convert.ToChar(65 + Choices.IndexOf(choice)).ToString() }
                ;
                cardMeaning = new TextView { Id = "cardMeaning", TextAlignment = Alignment.Left, Text = await GetMeaningText(choice) }
                .Set(x =>
                {
                    x.Height.MinLimit = 32;
                })
                ;
                await AnswerContainer.AddRange(new Zebble.View[] { cardIndex, cardMeaning });
                await __stack1.Add(AnswerContainer, animate: false);
            }
        }

        public async Task ChoiceTapped(TouchEventArgs arg)
        {
            // Reads back the word stored on the tapped row when it was built.
            var word = arg.View.Data["word"] as Word;
            await AnswerSelected(arg.View, word);
        }

        async Task AnswerSelected(View answerStack, Word word)
        {
            // The status doubles as the popup's result, so its integer value is what the caller
            // receives.
            var result = word == Word ? UserAnswerStatus.Correct : UserAnswerStatus.Wrong;
            // Finds the row's letter label by its Id; Single throws unless exactly one child has
            // that Id.
            var answerIndex = ( answerStack.CurrentChildren.Single(x => x.Id == "cardIndex") as TextView)
            .Background(Zebble.Colors.White)
            ;
            if (result == UserAnswerStatus.Correct)
                answerIndex.TextColor(Zebble.Colors.Green).Text("✓");
            else
                answerIndex.TextColor(SolverioColors.Red).Text("✕");
            await answerStack.Highlight(result);
            await Nav.HidePopUp((int)result);
        }

        protected override Task CloseTouched()
        {
            // -1 means closed without answering, the same value SetDefaultResult gives.
            return Nav.HidePopUp(result: -1);
        }

        /// <summary>
        /// TrySetResult ignores later calls, so the first result to arrive is the one kept.
        /// </summary>
        public void SetResult(int result) => ResultTask.TrySetResult(result);

        public void SetDefaultResult() => SetResult(-1);

        async Task<string> GetMeaningText(Word word)
        {
            var result = word.PrimaryMeaning;

            // Only the target word's text can be upgraded; wrong answers always show their primary
            // meaning.
            if (word.ID == Word.ID)
            {
                if (Sense != null) result = Sense.Definition;
                else
                {
                    try
                    {
                        var senses = await word.GetSenses();

                        // Drops phrase senses and puts senses whose domain names the word after
                        // the rest. It then drops definitions that contain any form of the word,
                        // so the answer isn't given away, and picks one of the first two at
                        // random.
                        var consistentDefinition = senses.Except(x => x.IsPhrase())
                            .OrderBy(x => x.Domain.OrEmpty().ContainsAny(word.AllForms))
                            .Select(v => v.Definition)
                            .Except(x => x.ContainsAny(word.AllForms))
                            .Take(2).PickRandom();
                        // A null pick keeps the primary meaning, and any failure while loading
                        // senses is swallowed, leaving that same fallback.
                        result = consistentDefinition ?? result;
                    }
                    catch
                    {
                        /* no-op */
                    }
                }
            }

            // Capitalises the first letter and adds a period after a trailing lowercase letter, so
            // "a small dog" becomes "A small dog.".
            if (result.HasValue())
                result = char.ToUpper(result.First()) + result.Substring(1);

            if (result.HasValue() && result.Last().IsLower())
                result += ".";

            return result;
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            // Runs at pre-render, after the rows exist, and gives every answer row a shadow.
            CurrentDescendants().Where(v => v.Id == "AnswerContainer").Do(x =>
            {
                x.WithShadow(size: 5, color: "#a3c5c9");
            });
        }
    }
}
