/*
 * Completion card for daily reviews with no close icon; dismissing it renews the review cards and
 * opens the home page.
 */
using Domain;

namespace UI.Modules
{
    class ReviewCompletedCard : CompletedCard
    {
        protected override string GetMessage() => "You've completed your daily reviews.";

        protected override bool XButtonShown => false;

        internal override async Task Dismiss()
        {
            await base.Dismiss();
            ReviewCards.Renew();
            await VM.Pages.Home.Launch();
        }
    }
}
