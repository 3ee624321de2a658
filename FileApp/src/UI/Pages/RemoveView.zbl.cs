/*
 * Asks whether to remove a word. Marking it known or unwanted updates the domain and closes the
 * popup with true. ClosePanel closes it with false.
 */
using Domain;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    public partial class RemoveView : Page
    {
        public Word Word { get; set; }

        public string Title { get; set; }
        public readonly AsyncEvent<UserWordChoice> UserAnswered = new();

        public RemoveView(Word word)
        {
            Word = word;

            // The title embeds the word's string form, which sets the title length checked during
            // initialization.
            Title = $"Remove '{Word}'?";
        }

        public async override Task OnInitializing()
        {
            await base.OnInitializing();

            // A title over 16 characters adds a top margin of 15 to the options; "Remove
            // 'elephant'?" is 18 characters, so it gets the margin.
            if (Title.Length > 16)
                OptionsStack.Margin(top: 15);
        }

        async Task ClosePanel()
        {
            await Nav.HidePopUp(result: false);
        }

        async Task CloseTouched(bool result)
        {
            await Nav.HidePopUp(result);
        }

        async Task KnowItTapped()
        {
            Domain.UserSession.Knowledge.AddToKnew(Word);

            await CloseTouched(true);
        }

        async Task DoNotWantItTapped()
        {
            Domain.User.Current.DoNotWantIt(Word);
            await CloseTouched(true);
        }
    }
}
