/*
 * Shows an example sentence as a SmartText preceded by a quote image. Word and Text pass straight
 * through to that SmartText, so setting them before or after initialization reaches the same
 * object.
 */
using SolveRio;
using System.Threading.Tasks;
using Domain;
using Olive;
using UI.Pages;
using Zebble;

namespace UI.Modules
{
    class SmartWordExample : Stack, ITextControl
    {
        public Word Word { get => Example.Word; set => Example.Word = value; }

        public string Text { get => Example.SourceText; set => Example.SourceText = value; }

        public SmartText Example = new SmartText();
        public readonly ImageView StartQuote = new ImageView { Id = "StartQuote" };
        public SmartWordExample()
        {
            // Height follows content, so longer examples make the stack taller.
            Css.Height(Length.AutoStrategy.Content);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            Example.BorderRadius(2);

            await Add(StartQuote);
            await Add(Example);
        }
    }
}
