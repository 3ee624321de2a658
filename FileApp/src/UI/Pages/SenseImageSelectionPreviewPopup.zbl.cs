/*
 * Shows a popup previewing one video or image passed by navigation parameters, with a Select
 * button that runs the caller's Accept callback. A PreviewType of None, or any unknown type,
 * closes the popup immediately.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    public class SenseImageSelectionPreviewPopup : BaseModal
    {
        PreviewTypes PreviewType;
        Action DoSelect;
        ImageView Image, GifImage;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            await BottomButtons.Add(
                new Stack
                {
                    new Center
                    {
                        new PrimaryButton
                        {
                            Text = "Select",
                            CssClass = "happy"
                        }.On(x => x.Tapped, Select)
                    }
                }
            );
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            Header.Margin.Bottom(0);

            // The Accept, PreviewType and Url parameters are supplied by the page that opens this
            // popup.
            DoSelect = Nav.Param<Action>("Accept");
            PreviewType = Nav.Param<PreviewTypes>("PreviewType");
            if (PreviewType == PreviewTypes.Video)
            {
                var videoPlayer = new VideoPlayer { Loop = true, AutoPlay = true }.Height(200)
                    .Background(Color.Parse("#aaa"));

                await Content.Add(videoPlayer);

                // The video path is set only after the popup is shown, so playback starts once it
                // is visible.
                await this.WhenShown(() => videoPlayer.Path = Nav.Param<string>("Url"));
            }
            else if (PreviewType == PreviewTypes.Image)
            {
                // A loading GIF is displayed while the real image downloads in parallel. The
                // static image view stays ignored until its data arrives.
                GifImage = new ImageView { HasAnimatedBackgroundImage = true }.Height(200)
                    .Background(Color.Parse("#aaa"));
                GifImage.Path("images/loading-tr.gif");

                Image = new ImageView().Height(200).Background(Color.Parse("#aaa"));
                await Image.IgnoredAsync();

                DownloadImage(Nav.Param<string>("Url")).RunInParallel();

                await Content.Add(GifImage);
                await Content.Add(Image);
            }
            else await Nav.Back();
        }

        async Task Select()
        {
            // Hides the popup before invoking the callback, because the callback navigates away
            // from the underlying page.
            await Nav.HidePopUp();

            DoSelect();
        }

        async Task DownloadImage(string url)
        {
            var fileContent = await Device.Network.Download(new Uri(url));
            // Static images go into the separate view, which is then revealed while the loading
            // GIF is hidden. GIFs replace the loading animation in the same animated view.
            if (!url.EndsWith(".gif"))
            {
                Image.ImageData = fileContent;
                await Image.IgnoredAsync(false);
                await GifImage.IgnoredAsync();
            }
            else
            {
                GifImage.Path = "";
                GifImage.ImageData = fileContent;
            }
        }

        public enum PreviewTypes
        {
            None,
            Video,
            Image
        }
    }
}
