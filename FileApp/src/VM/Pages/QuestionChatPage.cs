/*
 * Modal chat about a Word, with optional opening messages, shown as a pop-up by either launcher.
 * Launch first runs the offline check, while LaunchPopUp skips it.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class QuestionChatPage : ModalScreen
    {
        public readonly Bindable<bool> ShownAsPopUp = new();
        public readonly Bindable<Word> Word = new();
        public readonly Bindable<string> LexiMessage = new();
        public readonly Bindable<string> UserMessage = new();

        public static async Task Launch(Word word, string lexiMessage = null, string userMessage = null)
        {
            if (await OfflinePopUp.Launch()) return;

            await ShowPopUp<QuestionChatPage>(x =>
            {
                x.ShownAsPopUp.Set(true);
                x.Word.Set(word);
                x.LexiMessage.Set(lexiMessage);
                // All four values are set on every launch, so an omitted message becomes null.
                x.UserMessage.Set(userMessage);
            });
        }

        public static Task LaunchPopUp(Word word, string lexiMessage = null, string userMessage = null)
        {
            return ShowPopUp<QuestionChatPage>(x =>
            {
                x.ShownAsPopUp.Set(true);
                x.Word.Set(word);
                x.LexiMessage.Set(lexiMessage);
                x.UserMessage.Set(userMessage);
            });
        }

        public Task TapBack()
        {
            // Both launchers here set ShownAsPopUp to true, so after them TapBack hides the
            // pop-up. The slide-back navigation runs only when the flag is false.
            if (ShownAsPopUp) return HidePopUp();
            return Back(PageTransition.SlideBack);
        }
    }
}
