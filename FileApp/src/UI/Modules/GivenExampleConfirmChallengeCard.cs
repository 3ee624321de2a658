/*
 * Builds a two-choice confirm card. WordExamplePair shows a word above its example: quoted,
 * non-tappable SmartText when the word's Type is Word, or a plain WordExample otherwise. After the
 * base load, the card loads its Word into the pair. It removes the second choice row and the
 * footer, so only the first two choices remain, and it counts the index-1 choice as correct.
 */
using SolveRio;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI.Modules
{
    class WordExamplePair : Stack, ITextControl
    {
        private readonly WordText TheWord = new WordText();
        private readonly SmartWordExample TheSmartExample = new SmartWordExample();
        private readonly WordExample TheExample = new WordExample();
        class SmartWordExample : Stack, ITextControl
        {
            public Word Word { get=>Example.Word; set => Example.Word = value; }
            public string Text { get => Example.SourceText; set => Example.SourceText=value; }

            public SmartWordExample() => this.Padding(15);

            readonly Icon StartQuote = new Icon("quote").Sm();
            readonly Spacer ExampleWrapper = new Spacer();
            readonly SmartText Example = new SmartText().Xl();


            public override async Task OnInitializing()
            {
                await base.OnInitializing();

                await Add(StartQuote,awaitNativeAddition:false);
                await Add(ExampleWrapper, awaitNativeAddition: false);
                await ExampleWrapper.Add(Example, awaitNativeAddition: false);
                Example.Tappable = false;
            }

        }

        public string Text { get; set; }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            await Add(TheWord, awaitNativeAddition: false);
            // The view is chosen from TheSmartExample.Word at initialization time; if Load has not
            // set it yet, Word is null and the plain WordExample is added.
            if (TheSmartExample.Word?.Type==WordType.Word)
                await Add(TheSmartExample, awaitNativeAddition: false);
            else
                await Add(TheExample, awaitNativeAddition: false);

        }

        public void Load(Word word)
        {
            TheWord.Text = word.ToString();
            if (word.Type==WordType.Word)
            {
                TheSmartExample.Word = word;
                // Text must be set before Load, because Load copies it into a view only once;
                // later changes to this auto-property do not reach the view.
                TheSmartExample.Text = Text;
            }
           else
                TheExample.Text = Text;



        }
    }

    class GivenExampleConfirmChallengeCard : GridBasedChallengeCard<WordExamplePair, DefaultChoiceButton>
    {
        /// <summary>
        /// Correctness ignores the choice view and depends only on position: the second button,
        /// index 1, is the correct one.
        /// </summary>
        protected override Task<bool> CheckIsCorrect(View choice, int index) => Task.FromResult(index == 1);

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // With SecondRow gone, only Choice1 and Choice2 in FirstRow remain selectable.
            await SecondRow.RemoveSelf();
            await Footer.RemoveSelf();
        }

        public override async Task Load()
        {
            await base.Load();

            Question.Load(Word);
        }
        public override bool NoIndexLetter => true;

        /// <summary>
        /// The word's length is added to the base total so that the question word also counts.
        /// </summary>
        protected override int GetTotalContentLength() => base.GetTotalContentLength() + ContentLengthOrDefault(Word.ToString());

        protected override bool ShowQuestionImage => true;

        protected override bool AllowsVideo => false;

        protected override string OverrideImageUrl()
            => (Info as Domain.ConfirmChallengeCard).ImageUrl;
    }

}
