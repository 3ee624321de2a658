/*
 * Intro slide that supplies the title, description and image for learning from real examples.
 */
namespace UI.Pages
{
    class LearnDeeplyView : IntroView
    {
        protected override string GetTitle() => "Learn with joy";
        protected override string GetDescription() => "Real examples: movies, songs, quotes, ...";
        protected override string ImageUrl => "images/Watch-Banner.png";
    }
}
