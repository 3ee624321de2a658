/*
 * Cached page derived from QuitAssessmentPage. It sets its title and image, hides the learn button
 * and writes a note built from the inherited Session and ToLearn values. UpdateUI rebuilds the
 * note, and the content is centred vertically in the scroller.
 */
namespace UI.Pages
{
    using System;
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using UI;
    using UI.Modules;
    using UI.Templates;
    using Zebble;
    using Zebble.Device;

    [CacheView]
    public class DontGiveUpPage : QuitAssessmentPage
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            PageTitle.Set("Don't give up!");
            ImagePath.Set("Images/DontGiveUp.png");

            await LearnButton.IgnoredAsync();
            PageNote.Set(GetPageNote());
        }

        string GetPageNote()
        {
            if (Session == null) return "";

            string note = null;

            // note starts as null. When ToLearn is 0 or less, the += below leaves only the review
            // sentence, because concatenating a null string yields an empty string.
            if (ToLearn > 0) note = "You just found " + "word".ToCountString(ToLearn) + " to learn.";

            note += $"\nWhy not review all {Session.Length()} words?";

            return note;
        }

        protected override async Task UpdateUI()
        {
            PageNote.Set(GetPageNote());
        }

        public override async Task ApplyStyles()
        {
            await base.ApplyStyles();
            // Top margin is (scroller height - content height) / 2, so 800 and 500 give 150 and
            // centre the content. It is bound, so it recomputes when either height changes.
            ContentWrapper.Margin.Top.BindTo(BodyScrollerWrapper.Height, ContentWrapper.Height, (p, h) => (p - h) / 2f);
        }
    }
}
