/*
 * Free deal granting seven days: it shows numbered steps for tweeting and copying the tweet's
 * link, offers a five-line input for pasting it, opens Twitter on launch and gives the base the
 * domain twitter.
 */
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    class TweetDeal : FreeDeal
    {
        public override int DaysFree => 7;
        public override string Summary => "Recommend trying SolveRio.";
        public override string Icon => "twitter";
        public override string Id => "tw";

        public override string GetFullTerms() => $@"1. Write a Tweet about SolveRio
2. In the text box, write app-site.example
3. Tap to Share your tweet
4. Tap 'Copy link to Tweet'
5. Paste it here:";

        public override View GetContent() => new TextInput { Placeholder = "Link to tweet...", Lines = 5 };

        public override Task Launch()
        {
            AppUtility.Open(AppUtility.AppTypes.Twitter);
            // Opening the app is synchronous, so a completed task meets the async contract.
            return Task.CompletedTask;
        }

        protected override string ExpectedDomain => "twitter";
    }
}
