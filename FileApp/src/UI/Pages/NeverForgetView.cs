/*
 * Intro slide that supplies the title, description and image for the review-system pitch.
 */
namespace UI.Pages
{
    class NeverForgetView : IntroView
    {
        protected override string GetTitle() => "Never Forget";
        protected override string GetDescription() => "Proven review system. Remember forever.";
        protected override string ImageUrl => "images/words-are-good.png";
    }
}
