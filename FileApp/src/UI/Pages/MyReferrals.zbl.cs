/*
 * Shows a popup with the user's referral link, a share action and the progress that the link's
 * click count has earned. OnInitialized hides the base popup's corner box and bottom buttons, then
 * loads or creates the referral code into Link and shows it. Once the popup is shown,
 * ReportProgress fetches the click count into Clicks. It then takes one of two paths: the free-Pro
 * path when FreeAccessStarted is set, otherwise the share-program path. Each path writes Progress
 * and ProgressTerms, and when access is not yet secured it shows ExtendPro and hides Subscribe.
 * Both buttons lead to the Subscribe page.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Plugin;

namespace UI.Pages
{
    using Domain;

    [EscapeGCop("Auto-generated")]
    public class MyReferrals : ProModalBase
    {
        public Zebble.TextView GeneratedLink;
        public Zebble.TextView Progress;
        public Zebble.TextView ProgressTerms;
        public Zebble.PrimaryButton ShareButton;
        public Zebble.PrimaryButton ExtendPro;
        public Zebble.CancelLink Subscribe;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            // Tapping the link text shares it, the same as tapping the Share button.
            GeneratedLink = new Zebble.TextView
            {
                Id = "GeneratedLink",
                Text = "your link"
            }.On(x => x.Tapped, () => ShareTapped());
            var __center1 = new Center();
            ShareButton = new Zebble.PrimaryButton
            {
                Id = "ShareButton",
                Text = "Share",
                CssClass = "happy"
            }.On(x => x.Tapped, () => ShareTapped());
            Progress = new Zebble.TextView
            {
                Id = "Progress",
                Text = "Loading your results...\n..."
            };
            ProgressTerms = new Zebble.TextView
            {
                Id = "ProgressTerms",
                Text = "...(are you connected to network?)...\n..."
            };
            var __center2 = new Center().Set(x => x.Style.Padding.Bottom = 15);
            // Starts hidden; a report method reveals it in place of the Subscribe link when the
            // user has not yet earned lasting access.
            ExtendPro = new Zebble.PrimaryButton
            {
                Id = "ExtendPro",
                Text = "Buy Pro✓",
                Ignored = true
            }.On(x => x.Tapped, () => ExtendTapped());
            Subscribe = new Zebble.CancelLink
            {
                Id = "Subscribe",
                Text = "Buy Pro"
            }.On(x => x.Tapped, () => ExtendTapped());
            await __center1.Add(ShareButton);
            await __center2.AddRange(new View[] { ExtendPro, Subscribe });
            await Content.AddRange(new View[] { GeneratedLink, __center1, Progress, ProgressTerms, __center2 });
        }

        /// <summary>
        /// Set by ReportProgress before either report method reads it.
        /// </summary>
        int Clicks;
        /// <summary>
        /// Set in OnInitialized and passed to the share sheet as the link.
        /// </summary>
        string Link;

        public readonly AsyncEvent Next = new AsyncEvent();

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            await CornerBoxWrapper.IgnoredAsync(true);
            await BottomButtons.IgnoredAsync(true);

            Title.Set("My Referral Link");

            // The code is stored in Link and shown in GeneratedLink in one step.
            GeneratedLink.Text(Link = await Referral.GetOrCreateCode());

            // Progress loads only once the popup is visible, so the placeholder texts show until
            // the counts arrive.
            await WhenShown(() => ReportProgress());
        }

        async Task ReportProgress()
        {
            Referral.Start();

            Clicks = await Domain.Referral.FetchLatestClickCounts();

            // A FreeAccessStarted value selects the free-Pro tiers; without one, the 7-click share
            // program applies.
            if (User.Current.FreeAccessStarted.HasValue) await ReportFreeProProgress();
            else await ReportReferralProgramProgress();
        }

        async Task ReportReferralProgramProgress()
        {
            var startedDate = User.Current.ShareProgramStarted?.ToLocal().Date;

            var text = $"Clicked by {"person".ToCountString(Clicks).ToLower()} so far.\n";
            text += "Your 7 day free access to full examples started";

            // The start date is compared with local dates and reads "today", "yesterday" or a date
            // in dd MMM yyyy format.
            if (startedDate == LocalTime.Today) text += " today.";
            else if (startedDate == LocalTime.Today.AddDays(-1)) text += " yesterday.";
            else text += $" on {startedDate.ToString("dd MMM yyyy")}.";

            Progress.Text = text;

            if (Clicks >= 7)
                ProgressTerms.Text = $" You've successfully reached 7 clicks and your access is now permanent.";
            else
            {
                // With Clicks = 3 this reads "Get 4 more people's clicks"; with 0 clicks, " more"
                // is dropped and it reads "Get 7 people's clicks".
                ProgressTerms.Text = $" Get {7 - Clicks}{" more".OnlyWhen(Clicks > 0)} people's clicks for permanent access.";

                await ExtendPro.IgnoredAsync(false);
                await Subscribe.IgnoredAsync(true);
            }
        }

        async Task ReportFreeProProgress()
        {
            var startedDate = User.Current.FreeAccessStarted?.ToLocal().Date;
            // If there is no expiry date, the ?. operators leave this null, and the messages below
            // then insert nothing in its place.
            var expiry = Referral.GetExpiryDate()?.ToLocal().ToString("dd MMM yyyy");

            var text = $"Clicked by {"person".ToCountString(Clicks).ToLower()}.\n";
            text += "Your Pro started";

            if (startedDate == LocalTime.Today) text += " today.";
            else if (startedDate == LocalTime.Today.AddDays(-1)) text += " yesterday.";
            else text += $" on {startedDate.ToString("dd MMM yyyy")}.";

            Progress.Text = text;

            // Tiers are checked from highest to lowest: 50 or more clicks gives 12 months, 20 to
            // 49 gives 3 months, and below 20 the result depends on whether the expiry is still
            // today or later. For example, 25 clicks gives the 3-month message.
            if (Clicks >= 50)
                ProgressTerms.Text = $" You've passed 50 clicks and so got 12 months' Pro until {expiry}.";
            else if (Clicks >= 20)
                ProgressTerms.Text = $" You've passed 20 clicks and so got 3 months' Pro until {expiry}. It will be extended to 12 months once you reached 50 people.";
            else if (Referral.GetExpiryDate().ToLocal() >= LocalTime.Today)
                ProgressTerms.Text = $" It's valid until {expiry}. When 20 people clicked, it will be extended to 3 months.";
            else
            {
                // Only this expired case offers the Buy Pro button, in place of the Subscribe
                // link.
                ProgressTerms.Text = $" It was valid until {expiry} and is now expired as you didn't get 20 clicks.";

                await ExtendPro.IgnoredAsync(false);
                await Subscribe.IgnoredAsync(true);
            }
        }

        async Task ShareTapped()
        {
            // Any sharing failure is caught and reported in a toast, which is not awaited.
            try { await Device.Sharing.Share(Share.GetMessage(), link: Link); }
            catch (Exception) { Alert.Toast("Unfortunately, it is not possible to share using this device at the moment.").RunInParallel(); }
        }

        async Task ExtendTapped()
        {
            // The popup is closed before moving forward, so the Subscribe page does not open
            // underneath it.
            await Nav.HidePopUp();
            await Nav.Forward<Subscribe>();
        }

        protected override async Task CloseTouched()
        {
            await base.CloseTouched();

            // After closing, a Definition page underneath is reloaded.
            if (Nav.CurrentPage is Definition) await Nav.Reload();
        }
    }
}
