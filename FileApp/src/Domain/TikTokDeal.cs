/*
 * Defines five social-media free-Pro deals that share one pattern: step-by-step terms, a five-line
 * text box for the post link, an ExpectedDomain fragment that the link's host must include, and a
 * Launch that opens the matching app or page. The TikTok, Instagram and Facebook deals first ask
 * the user to confirm the 50-follower rule and stop if the user cancels. Selfie steps use
 * SelfieText, which ends in a newline, so the step after it needs no leading line break.
 */
using System;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    class TikTokDeal : FreeDeal
    {
        /// <summary>
        /// Seven days of Pro, the same as the other social deals here except YouTube's 20.
        /// </summary>
        public override int DaysFree => 7;

        /// <summary>
        /// Replaces the name derived from the type name; this name appears in the follower prompt
        /// and in the host error message.
        /// </summary>
        public override string Name => "TikTok";

        public override string Summary => "Casual selfie about SolveRio.";

        public override string Icon => "tiktok";

        public override string Id => "tt";

        public override string GetFullTerms() => "1. Open TikTok\n" +
            "2. At the bottom, tap [+]\n" +
            "3. " + SelfieText() +
            "4. Tap Tick > Next\n" +
            "5. Type www.vocabapp.example\n" +
            "6. Set 'Who can view' to 'Public'\n" +
            "7. When posted, tap '...' on it\n" +
            "8. Tap 'Copy link' and paste here:";

        public override View GetContent() => new TextInput
        {
            Lines = 5,
            Placeholder = "Link to TikTok post..."
        };

        /// <summary>
        /// Any host that includes this fragment passes GetUrlError's host check.
        /// </summary>
        protected override string ExpectedDomain => "tiktok";

        public override async Task Launch()
        {
            // Cancelling the follower prompt ends Launch without opening the app.
            if (!await Confirm50Followers()) return;

            AppUtility.Open(AppUtility.AppTypes.TikTok);
        }
    }

    class InstagramDeal : FreeDeal
    {
        public override int DaysFree => 7;
        public override string Summary => "Introduce it in a selfie.";
        public override string Icon => "instagram";
        public override string Id => "in";

        /// <summary>
        /// These steps start with a line break instead of ending with one; step 4 has none because
        /// SelfieText already ends in a newline.
        /// </summary>
        public override string GetFullTerms() => "1. Open Instagram" +
            "\n2. At the bottom, tap [+] (new post)" +
            "\n3. " + SelfieText() +
            "4. Tap 'Next' > 'Next'" +
            "\n5. Type www.vocabapp.example" +
            "\n6. Tap 'Share'" +
            "\n7. On the new post tap '...' and 'Copy link'" +
            "\n8. Paste it here:";

        public override View GetContent() => new TextInput
        {
            Lines = 5,
            Placeholder = "Link to instageram post..."
        };

        public override async Task Launch()
        {
            if (!await Confirm50Followers()) return;

            AppUtility.Open(AppUtility.AppTypes.Instagram);
        }

        protected override string ExpectedDomain => "instagram";
    }

    class FacebookDeal : FreeDeal
    {
        public override int DaysFree => 7;

        public override string Summary => "Post your view of SolveRio.";

        public override string Icon => "facebook";

        public override string Id => "fb";

        public override string GetFullTerms() => "1. Open Facebook" +
            "\n2. Tap 'Photo' (top of the page)" +
            "\n3. Tap on camera > 'video'" +
            "\n4. " + SelfieText() +
            "5. In the text box, write www.vocabapp.example" +
            "\n6. Select 'Public' and post" +
            "\n7. On the new post: tap 'Share'" +
            "\n8. Tap 'More options' > 'Copy'" +
            "\n9. Paste it here:";

        public override View GetContent() => new TextInput
        {
            Lines = 5,
            Placeholder = "Link to facebook..."
        };

        public override async Task Launch()
        {
            if (!await Confirm50Followers()) return;

            AppUtility.Open(AppUtility.AppTypes.Facebook);
        }

        /// <summary>
        /// Unlike the other fragments here, this one includes the top-level domain.
        /// </summary>
        protected override string ExpectedDomain => "facebook.com";
    }

    class TwitterDeal : FreeDeal
    {
        public override View GetContent() => new TextInput
        {
            Lines = 5,
            Placeholder = "Link to Tweet..."
        };

        public override string GetFullTerms() => "1. Write a tweet about SolveRio" +
            "\n2. In the text box, add www.vocabapp.example" +
            "\n3. Tap to Share your post" +
            "\n4. Tap 'Copy link to Tweet'" +
            "\n5. Paste it here:";

        public override int DaysFree => 7;

        public override string Summary => "Recommend trying SolveRio.";

        public override string Icon => "twitter";

        public override string Id => "tw";

        /// <summary>
        /// No follower confirmation here: the app opens right away and an already-completed task is
        /// returned.
        /// </summary>
        public override Task Launch()
        {
            AppUtility.Open(AppUtility.AppTypes.Twitter);
            return Task.CompletedTask;
        }

        protected override string ExpectedDomain => "twitter";
    }

    class YouTubeDeal : FreeDeal
    {
        public override string Name => "YouTube";
        /// <summary>
        /// Twenty days, the most among these social deals, though BlogDeal gives 50.
        /// </summary>
        public override int DaysFree => 20;
        public override string Summary => "Your honest review of SolveRio.";
        public override string Icon => "youtube";
        public override string Id => "yt";

        /// <summary>
        /// The terms are one paragraph instead of numbered steps; Launch opens a web guide on
        /// making a demo video.
        /// </summary>
        public override string GetFullTerms() =>
            "It's very easy to do right from your phone. Tap 'Start' to see how.\n\n" +
            "Create a demo of SolveRio to show and explain it in your own words. Then in the text box, write vocabapp.example and " +
            "upload to YouTube and copy its link here.";

        public override Task Launch() => Device.OS.OpenBrowser("https://wideo.co/blog/mobile-app-demo-video/");

        public override View GetContent() => new TextInput
        {
            Placeholder = "Link to Youtube...",
            Lines = 5
        };

        protected override string ExpectedDomain => "youtube";
    }
}
