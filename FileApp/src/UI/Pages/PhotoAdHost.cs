/*
 * Builds an ad card view in code: an icon beside a title and subtitle, then an image, a comment
 * line and a row holding Close and Open buttons, all inside one middle container added to the
 * body. Taps on the image and on Open both go to OpenTapped, and Close goes to CloseTapped. Both
 * handlers do nothing here and are virtual, so a subclass supplies the real behaviour. The view
 * also reports that it cannot be dismissed.
 */
using System.Threading.Tasks;
using Olive;
using UI.Templates;
using Zebble;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Pro/Ads/Hosts/PhotoAdHost.zbl")]
    internal class PhotoAdHost : Empty, IDismissibleView
    {
        public Middle MiddleContainer = new();
        public Row TextOverlay = new();
        public ImageView Icon = new();
        public TextView Title = new();
        public TextView Subtitle = new();
        public ImageView Image = new();
        public TextView Comment = new();
        public Row ButtonsOverlay = new();
        public Button CloseButton = new();
        public Button OpenButton = new();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            MiddleContainer.Id("MiddleContainer");

            TextOverlay.Id("TextOverlay");

            Icon.Id("Icon");
            Icon.Path = "Images/logo.png";

            Stack titles = new();

            Title.Id("Title");
            Title.Text("SolveRio");

            Subtitle.Id("Subtitle");
            Subtitle.Text("subtitle must be 27 char");

            Image.Id("Image");
            // Tapping the image is routed to the same handler as the Open button.
            Image.On(x => x.Tapped, OpenTapped);

            Comment.Id("Comment");
            Comment.Text("Comment…");

            ButtonsOverlay.Id("ButtonsOverlay");

            CloseButton.Id("CloseButton");
            CloseButton.Text("Close");
            CloseButton.On(x => x.Tapped, CloseTapped);

            OpenButton.Id("OpenButton");
            OpenButton.Text("Open");
            OpenButton.On(x => x.Tapped, OpenTapped);

            // Views are nested innermost first, so each container is filled before it joins its
            // parent; the array order sets the child order.
            await titles.AddRange(new View[]{Title, Subtitle});
            await TextOverlay.AddRange(new View[]{Icon, titles});
            await ButtonsOverlay.AddRange(new View[]{CloseButton, OpenButton});

            await MiddleContainer.AddRange(new View[]{TextOverlay, Image, Comment, ButtonsOverlay});
            await Body.Add(MiddleContainer, false);
        }

        /// <summary>
        /// Always false, so any IDismissibleView check treats this card as not dismissible.
        /// </summary>
        public bool CanBeDismissed => false;

        /// <summary>
        /// No-op defaults that a subclass overrides to react to the Close and Open taps.
        /// </summary>
        protected virtual Task CloseTapped() => Task.CompletedTask;
        protected virtual Task OpenTapped() => Task.CompletedTask;
    }
}
