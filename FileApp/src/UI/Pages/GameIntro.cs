/*
 * Builds a shared intro screen for a game, where each subclass supplies the title, description,
 * image path and the action run when the player starts. InitializeFromMarkup reads those values
 * and assembles three sections inside a Middle: an image, a title and description, and a "Begin
 * Now" button. It then adds that Middle to Body. OnInitialized runs after the views exist, sets
 * the brand background and makes the image track its container's size.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Pages
{
    [CacheView]
    public abstract class GameIntro : Templates.Default
    {
        public Center ImageContainer, Buttons;
        public ImageView Image;
        public Stack Texts;
        public PrimaryButton btnBegin;

        protected abstract string GetDescription();
        protected abstract string GetImageUrl();
        protected abstract string GetTitle();
        protected abstract Task Begin();

        /// <summary>
        /// The abstract getters are read only once here, so changing what they return later does
        /// not update the text or image shown.
        /// </summary>
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var middle = new Middle();

            ImageContainer = new Center { Id = nameof(ImageContainer) };

            Image = new ImageView
            {
                Id = nameof(Image),
                Path = GetImageUrl()
            };

            Texts = new Stack { Id = nameof(Texts) };

            var txtTitle = new TextView
            {
                Text = GetTitle(),
                CssClass = "title",
            };

            var txtDescription = new TextView
            {
                Text = GetDescription(),
                CssClass = "intro"
            };

            Buttons = new Center { Id = nameof(Buttons) };

            // Begin is the tap handler, so each tap awaits the subclass's implementation.
            btnBegin = new PrimaryButton
            {
                Id = nameof(btnBegin),
                Text = "Begin Now"
            }.On(x => x.Tapped, Begin);

            // The inner views are filled before the Middle is added to Body.
            await ImageContainer.Add(Image);
            await Texts.AddRange(txtTitle, txtDescription);
            await Buttons.Add(btnBegin);

            await middle.AddRange(ImageContainer, Texts, Buttons);

            await Body.Add(middle);
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            BodyScroller.BackgroundColor = SolverioColors.BrandGreen;

            // The image's height and width follow ImageContainer's, so the container's size
            // decides the image's size.
            Image.Height.BindTo(ImageContainer.Height);
            Image.Width.BindTo(ImageContainer.Width);
        }
    }
}
