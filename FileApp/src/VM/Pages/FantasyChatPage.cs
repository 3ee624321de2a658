/*
 * Opens a chat modal as a pop-up. It opens either for a Subject, after an offline check, or for a
 * Quote that is turned into a Subject.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    class FantasyChatPage : ModalScreen
    {
        public readonly Bindable<Subject> Person = new();
        public readonly Bindable<Quote> Quote = new();
        public readonly Bindable<bool> ShownAsPopUp = new();

        public static async Task Launch(Subject subject)
        {
            if (await OfflinePopUp.Launch()) return;

            await ShowPopUp<FantasyChatPage>(x =>
            {
                x.ShownAsPopUp.Set(true);
                x.Person.Set(subject);
                // Cleared so that a subject-based launch carries no quote.
                x.Quote.Set(null);
            });
        }

        public static Task LaunchAsPopUp(Quote quote)
        {
            return ShowPopUp<FantasyChatPage>(x =>
            {
                x.ShownAsPopUp.Set(true);
                // The quote's Author, Title and ID become the subject's Name, Info and Id. This
                // path makes no offline check.
                x.Person.Set(new Subject { Name = quote.Author, Info = quote.Title, Id = quote.ID });
                x.Quote.Set(quote);
            });
        }
    }
}
