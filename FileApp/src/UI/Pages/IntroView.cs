/*
 * Builds a fixed intro layout in code: a wrapper holding a text stack (title and description), a
 * centred image holder and a centred buttons row, with subclasses supplying the image path, title
 * and description. InitializeFromMarkup creates and nests these views. OnInitializing then sizes
 * them from the page's body scroller, using the Wrapper, Texts and Buttons views built earlier.
 */
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    public abstract class IntroView : View
    {
        public Container Wrapper;
        public Stack Texts;
        public TextView TitleView;
        public TextView DescriptionView;
        public Center ImageContainer;
        public Center Buttons;
        public ImageView Image;

        protected abstract string ImageUrl { get; }
        protected abstract string GetTitle();
        protected abstract string GetDescription();
        /// <summary>
        /// Zero means the image holder takes whatever height is left in the wrapper; any other
        /// value fixes its height.
        /// </summary>
        protected virtual int ImageHeight => 0;
        protected virtual bool AutoHeight => true;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Wrapper = new Container { Id = "Wrapper" };
            Texts = new Stack { Id = "Texts" };
            TitleView = new TextView { Id = "TitleView", Text = GetTitle(), CssClass = "title" };
            DescriptionView = new TextView
            {
                Id = "DescriptionView",
                Text = GetDescription(),
                CssClass = "intro",
                Ignored = GetDescription().LacksValue()
            };
            ImageContainer = new Center { Id = "ImageContainer" };
            Image = new ImageView { Id = "Image", Path = ImageUrl };
            Buttons = new Center { Id = "Buttons" };

            await Texts.AddRange(new View[]
            {
                TitleView,
                DescriptionView
            });

            await ImageContainer.Add(Image);

            await Wrapper.AddRange(new View[]
            {
                Texts,
                ImageContainer,
                Buttons
            });

            await Add(Wrapper);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            var bodyScrollerHeight = (Page as Zebble.NavBarPage).BodyScrollerWrapper.Height;
            if (AutoHeight)
            {
                // For example, a 700 scroller gives 560, capped to 500; a 500 scroller gives 360.
                Wrapper.Height.BindTo(bodyScrollerHeight, x => (x - 140).LimitMax(500));
            }

            if (ImageHeight == 0)
            {
                // Recomputed whenever any of the three heights changes. For example, wrapper 500,
                // buttons 60, texts 120 and vertical padding 20 give 500 - 60 - 120 - 20 - 20 =
                // 280.
                ImageContainer.Height.BindTo(Wrapper.Height, Buttons.Height, Texts.Height,
                    (x, y, z) => x - y - z - Wrapper.Padding.Vertical() - 20);
            }
            else
            {
                ImageContainer.Height(ImageHeight);
            }
        }

        public override Task OnPreRender()
        {
            // Puts the wrapper back at the top of the view before each render.
            Wrapper.Y(0);
            return base.OnPreRender();
        }
    }

    static class IntroViewExtensions
    {
        /// <summary>
        /// Centres a button in the intro's Buttons row.
        /// </summary>
        public static TView InCenter<TView>(this TView view) where TView : View => view.CenterAlign();
    }
}
