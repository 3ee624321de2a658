/*
 * Runs a chat-style practice over a queue of up to 50 learning records, handed out one at a time
 * by SelectNextWord.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    class WordChatPage : FullScreen
    {
        readonly Queue<Learning> Learnings = new Queue<Learning>();

        public readonly Bindable<bool> NextButtonIgnored = new();
        public readonly Bindable<bool> Leave = new();

        public static async Task Launch()
        {
            // Stops here when the offline pop-up reports that it handled the launch.
            if (await OfflinePopUp.Launch())
                return;

            var learnings = LoadLearning();

            if (learnings.None())
            {
                // With nothing to practise, the user may go on to browse all subjects instead.
                if (Dialogs.Confirm("You don't have any words in your learning list.\nDo you want to discover more words?"))
                    await Subject.All().Launch();
                return;
            }

            await Forward<WordChatPage>(x =>
            {
                x.Learnings.Clear();
                learnings.Do(x.Learnings.Enqueue);
                x.Leave.Set(false);
            });
        }

        static Learning[] LoadLearning()
        {
            // Records are ordered by fewest look-ups, then by oldest remembered day. If there are
            // fewer than 50, learn cards fill the remainder: 30 started records plus 40 cards give
            // 50.
            var learnings = Knowledge.StartedLearning()
                .OrderBy(x => x.LookUpCount)
                .ThenBy(x => x.DayLastRemembered)
                .Take(50).ToArray();

            if (learnings.Length < 50)
                learnings = learnings.Concat(LearnCards.FindAll()).Take(50).ToArray();

            return learnings;
        }

        protected override void LeaveStarted()
        {
            base.LeaveStarted();
            Leave.Set(true);
        }

        protected override void NavigationStarted()
        {
            // Refills the queue when it has been used up, for example on returning to the page.
            if (Learnings.None())
                LoadLearning().Do(Learnings.Enqueue);
            base.NavigationStarted();
        }

        public Learning SelectNextWord()
        {
            // Once the queue is empty, the user is told they are done and null is returned.
            if (Learnings.TryDequeue(out Learning result)) return result;
            Dialogs.Alert("You have completed all the words.");
            return null;
        }
    }
}
