/*
 * Shows example text with a quote icon half-overlapping its top edge; Text passes straight through
 * to the inner DefinitionText.
 */
using System.Threading.Tasks;
using UI.Controls;
using Zebble;

namespace UI.Modules
{
    class WordExample : Stack, ITextControl
    {
        readonly DefinitionText Example = new DefinitionText().BorderRadius(2);
        /// <summary>
        /// Top margin -13 is half the 26 size, so the icon straddles the text's border.
        /// </summary>
        readonly Icon StartQuote = new Icon().Size(26).Of("quote").ZIndex(2).Margin(top: -13, left: 11);

        public string Text { get => Example.Text; set => Example.Text = value; }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // The icon is added before the text so it stacks above it.
            await Add(StartQuote, absoluteAdd: false);
            await Add(Example, absoluteAdd: false);
        }
    }
}
