/*
 * A row that shows a goal image beside a stack holding a bold title and a lighter subtitle,
 * coloured for a dark or light session. The row's height follows the image: the image's height is
 * bound to 34% of the row's width and its width is bound to its height. Path, Main and Info are
 * write-only setters that feed the image and the two texts.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Modules
{
    public partial class GoalRow : Row
    {
        public ImageView GoalImage = new ImageView();
        public Stack TextContainer = new Stack();
        public Bold MainText = new Bold();
        public Light SecondaryText = new Light();

        public GoalRow()
        {
            // The colours are chosen once, at construction, from Session.IsDark, so a later theme
            // change does not recolour a row that already exists.
            TextContainer.Background(Session.IsDark ? SolveRioColors.Grey4 : SolveRioColors.White).Height(Length.AutoStrategy.Container);
            MainText.TextColor(Session.IsDark ? SolveRioColors.White : SolveRioColors.Eggplant2);
            SecondaryText.TextColor(Session.IsDark ? SolveRioColors.White : SolveRioColors.Eggplant2);
            // For example, a row 300 wide gives an image height of 102, the image width follows
            // that height, and the row's own height becomes 102 with a 10-unit bottom margin.
            GoalImage.Height.BindTo(Width, w => w * 0.34f);
            GoalImage.Width.BindTo(GoalImage.Height);
            this.Margin(bottom: 10).Height.BindTo(GoalImage.Height);
            MainText.MiddleAlign(false);
        }

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            ClipChildren = false;

            GoalImage.Id = "GoalImage";
            GoalImage.Set(x => x.Style.Width = Length.AutoStrategy.Content);

            TextContainer.Id = "TextContainer";

            MainText.Id = "MainText";
            MainText.Translate = true;
            MainText.TextAlignment = Alignment.Top;
            MainText.Set(x => x.Style.Font.Size = 16)
                .Set(x => x.Style.Margin.Right = 10);

            SecondaryText.Id = "SecondaryText";
            SecondaryText.Translate = true;
            SecondaryText.TextAlignment = Alignment.Top;
            SecondaryText.Set(x => x.Style.Font.Size = 12)
                .Set(x => x.Style.Margin.Right = 10);

            // The texts go into the stack first, and then the image and the stack are added to the
            // row in that order.
            await TextContainer.AddRange(new View[] { MainText, SecondaryText });
            await AddRange(new View[] { GoalImage, TextContainer });
        }

        public string Path { set => GoalImage.Path = value; }

        public string Main { set => MainText.Text = value; }

        public string Info { set => SecondaryText.Text = value; }
    }
}
