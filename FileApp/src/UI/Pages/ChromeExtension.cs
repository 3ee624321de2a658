/*
 * Builds the Chrome extension page in code: an optional video, a download frame, a horizontal rule
 * and an authorize frame, stacked in that order inside one spacer that is added to Body. Buttons
 * pass their taps straight to the view model, and the code input's text is bound to Model.Code, so
 * the page itself holds no state.
 */
namespace UI.Pages
{
    using Zebble;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Olive;

    partial class ChromeExtension
    {
        public VM.Pages.ChromeExtension Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ChromeExtension>();

        protected override async Task InitializeFromMarkup()
        {
            // Runs first so the page's NavBar and Body are ready before this method fills them.
            await base.InitializeFromMarkup();

            NavBar.Title = "Chrome Extension";

            // The converter turns the URL into the Ignored flag: an empty Model.Video.Url hides
            // the whole stack, including its 15-point bottom margin.
            var video = new Stack().Bind("Ignored", () => Model.Video.Url, x => x.IsEmpty()).Set(x => x.Style.Margin.Bottom(15f));
            await video.Add(new VideoFrame { Model = Model.Video });

            var download = new ContentFrame().Set(x => x.Style.Margin.Top(15f)).Set(x => x.Style.Margin.Bottom(15f));
            await download.AddRange(new View[]
            {
                new Header { Text = "Download", Translate = true },
                new Info { Text = "It’s magical! As you browse the web on your PC’s Google Chrome, you will see exactly the words that are new to YOU highlighted, ready for you to instantly look it up and complete your SolveRio knowledge map!", Translate = true, Wrap = true }.Set(x => x.Style.Margin.Top(15f)).Set(x => x.Style.Margin.Bottom(15f)),
                new PrimaryButton { Text = "Get the extension", Translate = true }.On(v => v.Tapped, () => Model.TapDownload())
            });

            // Only a top margin here, because this frame is the last block on the page.
            var authorize = new ContentFrame().Set(x => x.Style.Margin.Top(15f));
            await authorize.AddRange(new View[]
            {
                new Header { Text = "Authorize", Translate = true },
                new Info { Text = "Please enter the key below to authorise access to the SolveRio browser extension.", Translate = true }.Set(x => x.Style.Margin.Top(15f)).Set(x => x.Style.Margin.Bottom(15f)),
                new SolveRioTextInput { Placeholder = "Authorise access code", TextMode = TextMode.Onetime, TextAlignment = Alignment.Center, Translate = true, Rounded = true }.Bind("Text", () => Model.Code),
                new PrimaryButton { Text = "Authorize the extension", Translate = true }.On(v => v.Tapped, () => Model.TapAuthorize()).Set(x => x.Style.Margin.Top(15f))
            });

            var content = new MatchedSpacer();
            await content.AddRange(new View[] { video, download, new HRule(), authorize });

            await Body.Add(content);
        }
    }
}
