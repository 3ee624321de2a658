/*
 * Displays a game as a shadowed row with an icon and a stacked title and subtitle, and launches
 * the game on tap. The Game setter writes straight into the child views and sets the disabled
 * pseudo-state when the game is not available.
 */
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules
{
    public class GameBox : Row
    {
        ImageView Icon = new ImageView();
        TextView Title = new TextView().Id(nameof(Title));
        TextView Subtitle = new TextView().Id(nameof(Subtitle));
        Stack Texts = new Stack();

        Domain.Game game;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Add(Icon);
            await Add(Texts);
            await Texts.Add(Title);
            await Texts.Add(Subtitle);
            Tapped.Handle(x => game.DoLaunch());

            this.WithShadow();
        }

        public Domain.Game Game
        {
            get => game;
            set
            {
                game = value;
                Title.Text = value.Title;
                Subtitle.Text = value.Subtitle;
                Icon.Path = value.IconUrl;
                PseudoCssState = "disabled".Unless(game.Available);
            }
        }
    }
}
