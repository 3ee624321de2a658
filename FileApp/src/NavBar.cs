/*
 * Builds a top navigation row that layers a full-size, absolutely positioned title and background
 * image under left and right content areas, which are added after them. Setting Title or Image
 * fills the matching layer and marks it ignored when the value is empty.
 */
using UI;
using Domain;
public class NavBar : Row
{
    const float CharWidthEstimate = 12.5f;
    public string Title
    {
        get => title.Text;
        // The title gets a character budget from the root view's width; for example, a 375-wide
        // root gives (int)(375 / 12.5) = 30 characters.
        set => title.Text(value.Summarize((int)(View.Root.ActualWidth / CharWidthEstimate))).Ignored(value.IsEmpty());
    }

    public string Image
    {
        get => image.Path;
        set => image.Path(value).Ignored(value.IsEmpty());
    }

    readonly NavTitle title = new NavTitle();
    readonly NavImage image = new NavImage();
    public readonly NavBarContent Left = new NavBarContent(), Right = new NavBarContent();

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Add(title, handleControlEvents: false);
        await Add(image, handleControlEvents: false);
        // Left takes its width from its container, while Right sizes itself to its content.
        await Add(Left.Width(Length.AutoStrategy.Container), handleControlEvents: false);
        await Add(Right.Width(Length.AutoStrategy.Content), handleControlEvents: false);
    }

    public class NavTitle : Title
    {
        public NavTitle() => this.Size(100.Percent()).Padding(all: 15).TextColor(SolveRioColors.Text).Translate().Absolute().Ignored(true);
    }

    public class NavImage : Icon
    {
        public NavImage() => this.Size(100.Percent()).Stretch(Stretch.Default).Absolute().Ignored(true);
    }

    public class NavBarContent : HSeparateBy<HGap>
    {
        public NavBarContent() => this.Padding(horizontal: 15, vertical: 7.5f);

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            // The width is recomputed on every pre-render so that it follows the current children.
            Width.Update();
        }
    }
}
