/*
 * Builds a feedback menu page: a header image and five buttons, each wrapped in its own Center,
 * are added to the body in a fixed top-to-bottom order. Rating opens the device's app rating,
 * volunteering moves forward to VolunteerPage, and the thanks, idea and bug buttons all open
 * FeedbackPage with a category and a prompt. The page keeps no state beyond the Header reference.
 */
using System;
using System.Threading.Tasks;
using UI.Templates;
using Zebble;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    public class FeedbackOptionsPage : NoTabs
    {
        /// <summary>
        /// Set while the page is built, so it stays null until InitializeFromMarkup has run.
        /// </summary>
        public ImageView Header;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // An empty title leaves the header image and the section titles as the only headings.
            Title = string.Empty;

            var headerCenter = new Center();
            Header = new ImageView { Id = "Header", Path = "images/feedback.png" };
            var likeTitle = new TextView { CssClass = "title", Text = "Like SolveRio?" };

            var rateCenter = new Center();
            var rateButton = new PrimaryButton { Text = "5 Star Rating", CssClass = "happy" }.On(x => x.Tapped, RateTapped);

            var thanksCenter = new Center();
            var thanksButton = new PrimaryButton { Text = "Encourage the team", CssClass = "happy" }.On(x => x.Tapped, ThanksTapped);

            var volunteerCenter = new Center();
            var volunteerButton = new PrimaryButton { Text = "Volunteer", CssClass = "happy" }.On(x => x.Tapped, () =>
            {
                try
                {
                    // The navigation task is returned rather than awaited, so this catch covers
                    // only exceptions thrown while starting the navigation; a failure inside the
                    // returned task goes to the caller.
                    return Nav.Forward<VolunteerPage>();
                }
                catch (Exception ex)
                {
                    // The raw exception message is shown to the user instead of leaving the tap to
                    // fail silently.
                    return Alert.Show(ex.Message);
                }
            });

            var ideaTitle = new TextView { CssClass = "title", Text = "Idea / suggestion?" };
            var ideaCenter = new Center();
            var ideaButton = new PrimaryButton { Text = "Propose", CssClass = "happy" }.On(x => x.Tapped, IdeaTapped);

            var bugTitle = new TextView { CssClass = "title", Text = "Found a bug?" };
            var bugCenter = new Center();
            var bugButton = new PrimaryButton { Text = "Report" }.On(x => x.Tapped, BugTapped);

            // Each button sits in its own Center and is added to it before the wrappers go into
            // the body.
            await headerCenter.Add(Header);
            await rateCenter.Add(rateButton);
            await thanksCenter.Add(thanksButton);
            await volunteerCenter.Add(volunteerButton);
            await ideaCenter.Add(ideaButton);
            await bugCenter.Add(bugButton);

            // The array order is the on-screen order, so each title sits right above the button it
            // labels.
            await Body.AddRange(new View[] { headerCenter, likeTitle, rateCenter, thanksCenter, volunteerCenter, ideaTitle, ideaCenter, bugTitle, bugCenter });
        }

        /// <summary>
        /// The first argument picks the feedback category and the second is the prompt shown on
        /// FeedbackPage.
        /// </summary>
        Task BugTapped() => FeedbackPage.Launch("Bug", "Report a bug / issue");

        Task IdeaTapped() => FeedbackPage.Launch("Idea", "Share your idea / suggestion");

        Task ThanksTapped() => FeedbackPage.Launch("Thanks", "Encourage our team with your kind words");

        Task RateTapped() => Device.OS.LaunchAppRating();
    }
}
