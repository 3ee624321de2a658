/*
 * Intro slide that supplies the headline, subtitle and logo image for the welcome pitch.
 */
namespace UI.Pages
{
    class WelcomeView : IntroView
    {
        protected override string GetDescription() => "With Artificial Intelligence";
        protected override string ImageUrl => "images/LogoIntro.png";
        protected override string GetTitle() => "Improve your English\n4X faster!";
    }
}
