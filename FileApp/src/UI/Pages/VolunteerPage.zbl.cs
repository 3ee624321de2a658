/*
 * Lists the ways a user can help: picking images, giving translations or spreading the word, each
 * behind a centred button under a title and an intro. The image button starts the batch flow of
 * PickImagesWordList, the promote button only shows a message, and the translation button depends
 * on the user's native language.
 */
using System.Threading.Tasks;
using Zebble;
using Domain;
using UI.Templates;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    public class VolunteerPage : NoTabs
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = string.Empty;

            var title = new TextView { CssClass = "title", Text = "Support SolveRio" };
            // Padding and centre alignment are set in code on this view only, apart from the title
            // styling.
            var intro = new TextView { Text = "Love SolveRio and want to help move it forward?\n\nThat's amazing! Here are a few ways you can help." }
                .Set(x => StylesheetPropertyExtensions.Padding(x.Style, null, 20, 10))
                .Set(x => x.Style.TextAlignment = Alignment.Center);

            var imageCenter = new Center();
            // Buttons are wrapped in Centers the same way as on the feedback menu so they line up
            // across pages.
            var imageButton = new PrimaryButton { CssClass = "happy", Text = "Pick Image/Videos" }.On(x => x.Tapped, ImageTapped);

            var translationCenter = new Center();
            var translationButton = new PrimaryButton { CssClass = "happy", Text = "Provide Translations" }.On(x => x.Tapped, TranslationTapped);

            var promoteCenter = new Center();
            var promoteButton = new PrimaryButton { CssClass = "happy", Text = "Promote SolveRio" }.On(x => x.Tapped, PromoteTapped);

            await imageCenter.Add(imageButton);
            await translationCenter.Add(translationButton);
            await promoteCenter.Add(promoteButton);

            await Body.AddRange(new View[] { title, intro, imageCenter, translationCenter, promoteCenter });
        }

        Task PromoteTapped() => Alert.Show("Spread the word!",
        "Most people still don't know about SolveRio and how it can help their lives. Please create a YouTube video, Blog, Instagram post, TikTok or any other channel, to inform people in your network about SolveRio.");

        async Task ImageTapped()
        {
            // The waiting indicator is shown before Start because Start may wait on a network call
            // before it either navigates or shows an alert.
            await Waiting.Show();
            await PickImagesWordList.Start();
        }

        async Task TranslationTapped()
        {
            // With no native language, or English, translations have nothing to map to, so the
            // user is sent to choose a language first.
            if  (User.Current.NativeLanguage == null || User.Current.NativeLanguage.ShortCode == "en")
                await Nav.Forward<NativeLanguageSelection>();
            else
        await Alert.Show("Help with translations",
        $"SolveRio is the world's first dictionary to provide a {User.Current.NativeLanguage?.ToString()} translation per English definition of a word. Others mix all translations of the word together which makes them hard to distinguish.\n\nTo help, you can use our standard translation feature for the words you're learning. We'll use your mappings to update the reference file for everyone else's benefit.");
        }
    }
}
