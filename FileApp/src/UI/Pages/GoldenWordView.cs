/*
 * Intro slide that supplies the title, description and image for the most-useful-word pitch.
 */
namespace UI.Pages
{
    class GoldenWordView : IntroView
    {
        protected override string GetTitle() => "Discover the most useful English word";
        protected override string GetDescription() => "...that you don't know yet!";
        protected override string ImageUrl => "images/best-words.png";
    }
}
