/*
 * A pop-up that collects a feedback message of a given type and sends it as a queued message with
 * the user's email. Launch fills in the type, intro, message and input height before the pop-up
 * shows. TapSubmit checks the message, sends it, and then either asks for a store rating or shows
 * a thank-you toast. It closes through TapClose in both cases. Whether a message counts as happy
 * is decided by a substring match against a fixed list of positive words.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    class FeedbackPopUp : PopUpScreen<FeedbackPopUp>
    {
        public readonly Bindable<string> Type = new(), Intro = new();
        public readonly Bindable<int> InputHeight = new();
        /// <summary>
        /// True for the Support and Bug types. Its only use is to add the "we will get back to you"
        /// promise to the thank-you toast.
        /// </summary>
        Bindable<bool> IsSupport => Type.Get(x => x.IsAnyOf("Support", "Bug"));

        public readonly Bindable<string> Message = new();

        public Bindable<bool> HasMessage => Message.Get(x => x.TrimOrEmpty().HasValue());
        Bindable<bool> SeemsHappy => Message.Get(x =>
        {
            var lower = x.ToLowerOrEmpty();
            var exclellentWords = "ace,admirable,best,amazing,excited,astonishing,astounding,divine,dreamy,enjoyable,excellent,exceptional,exciting,extraordinary,happy,superior,supreme,sweet,terrific,tremendous,unbelievable,wonderful,world,life,perfect,phenomenal,powerful,remarkable,sensational,smashing,spectacular,splendid,startling,absolutely,stunning,superb,fab,fabulous,fantabulous,beautiful,fantastic,helped,helpful,love,helping,genuine,glorious,good,lovely,luscious,magic,magnificent,marvellous,neat,neatest,top,outstanding,speechless,amazed,awesome,brilliant,scrumptious,super,inspiring,delighted,gorgeous,great,greatest,heavenly,highest,incredible,awesome,badass,blowing,breathtaking,brill,champion,competent,cool,coolest,delightful";

            // Matches substrings, not whole words, against the lower-cased message. For example,
            // "this helped greatly" returns true because it contains "great".
            if (exclellentWords.Split(',').Any(lower.Contains)) return true;

            return false;
        });

        public static Task Launch(string type = null, string intro = null, string message = null, int inputHeight = 200)
        {
            return ShowPopUpWithResult((FeedbackPopUp x) =>
            {
                x.Type.Set(type);
                x.Intro.Set(intro);
                x.InputHeight.Set(inputHeight);
                x.Message.Set(message);
            });
        }

        static User User => UserSession.Current;

        public async Task TapSubmit()
        {
            // A blank or whitespace-only message is never sent, and the pop-up stays open.
            if (HasMessage == false)
            {
                Dialogs.Toast("Please write your message.");
                return;
            }

            await new FeedbackQueueMessage
            {
                Type = Type,
                FeedbackEmail = User.Email,
                Message = Message
            }.Send();

            // Only a message judged happy leads to the rating question. If the user accepts,
            // ReviewPromptPopUp.RequestReview runs, and it closes its own pop-up.
            if (SeemsHappy)
            {
                if (Dialogs.Confirm("Thank you! Now, please", "Will you kindly support us with a 5 star rating?"))
                    await ViewModel.The<ReviewPromptPopUp>().RequestReview();
            }
            else
                Dialogs.Toast("Thanks for your message." + "\nWe will try to get back to you as soon as we can.".OnlyWhen(IsSupport));

            // Closes with the result true, whichever branch ran above.
            await TapClose();
        }

        public Task TapClose() => HidePopUpWithResult(true);
    }
}
