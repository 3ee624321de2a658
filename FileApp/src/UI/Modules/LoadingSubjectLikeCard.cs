/*
 * Builds a fixed placeholder card with no data. The card is a horizontal row holding an empty
 * image slot, a stack of two empty text views and a like icon. On initialization the icon is set
 * to the disabled heart for the current theme, and only then are the views added.
 */
using Zebble;

namespace UI.Modules;

using Zebble;

internal class LoadingSubjectLikeCard : Canvas
{
    private Stack Container = new Stack { Id = nameof(Container) };
    private ImageView ImageView = new ImageView
    {
        Id = nameof(ImageView),
        Stretch = Stretch.Fit,
        Alignment = Alignment.Right,
        Width = 47,
        Height = 65
    };
    private Stack Titles = new Stack { Id = nameof(Titles) };
    private TextView Title = new TextView { Id = nameof(Title) };
    private TextView Subtitle = new TextView { Id = nameof(Subtitle) };
    private ImageView LikeIcon = new ImageView { Id = nameof(LikeIcon) };

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        LikeIcon.Path = GetLikeIconPath();
        await BuildUI();
    }

    async Task BuildUI()
    {
        await Container.Direction(RepeatDirection.Horizontal);
        await Titles.AddRange([Title, Subtitle]);

        await Container.AddRange([ImageView, Titles, LikeIcon]);
        await AddRange(Container);
    }

    protected string GetLikeIconPath()
    {
        // Dark mode picks the black icon folder and light mode the white one, the reverse of the
        // folder mapping used for the subject placeholder image.
        var mode = Domain.Session.IsDark ? "black" : "white";
        return $"Images/Icons/{mode}/heartDisable.png";
    }
}
