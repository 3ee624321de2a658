/*
 * A tappable row that works as a checkbox, made of a box image, a check image drawn over it, and a
 * label. Each tap flips Enable through ChangeStatus, which swaps the background and text colours
 * and shows or hides the check. A row whose Enable is already true when OnInitialized runs starts
 * checked. The check is placed from the box's ActualX and ActualY, so it relies on the box having
 * been laid out.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Modules
{
    public partial class CheckBoxRow : Row
    {
        public ImageView Container = new ImageView();
        public ImageView Check = new ImageView();
        public Regular MainText = new Regular();

        public CheckBoxRow()
        {
            // Tapping anywhere on the row toggles it, and the white background matches the
            // unchecked look that ChangeStatus restores.
            this.Background(SolveRioColors.White).Tapped.Handle(Toggle);
            Container.Margin(top: 22).Margin(left: 20);
            Check.Size(20);
            Container.Width(Length.AutoStrategy.Content);
        }

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            ClipChildren = false;

            Container.Id = "Container";
            Container.Path = "Images/Icons/brand/Rectangle-Box.png";

            Check.Id = "Check";
            // The check stays hidden until the row is checked, when ChangeStatus unhides it.
            Check.Ignored = true;
            Check.Path = "Images/Icons/brand/check.png";

            MainText.Id = "MainText";
            MainText.Translate = true;
            MainText.TextColor = SolveRioColors.Grape;
            MainText.TextAlignment = Alignment.Middle;
            MainText.Set(x => x.Style.Height = 70)
                .Set(x => x.Style.Font.Size = 16)
                .Set(x => x.Style.Padding(10))
                .Set(x => x.Style.Margin.Bottom = 10)
                .Set(x => x.Style.Margin.Left = 20)
                .Set(x => x.Style.BorderRadius = 3);

            await AddRange(new View[] { Container, Check, MainText });
        }

        /// <summary>
        /// Write-only, so the label text can be set through this property but not read back.
        /// </summary>
        public string Text { set => MainText.Text = value; }

        public string Tag { get; set; }

        public bool Enable { get; set; }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            // Only a true value is applied here; false leaves the unchecked look already set by
            // the constructor and markup.
            if (Enable) await EnableRow();
        }

        public Task EnableRow() => ChangeStatus(enable: true);

        async Task ChangeStatus(bool enable)
        {
            Enable = enable;
            if (Enable)
            {
                this.Background(SolveRioColors.Violet);
                MainText.TextColor(SolveRioColors.White);
                await Check.IgnoredAsync(false);
                // The check is offset 5 units right and down from the box's laid-out position, so
                // a box at ActualX 20 and ActualY 22 puts the check at (25, 27).
                Check.Y(Container.ActualY + 5);
                Check.X(Container.ActualX + 5);
            }
            else
            {
                this.Background(SolveRioColors.White);
                MainText.TextColor(SolveRioColors.Grape);
                await Check.IgnoredAsync(true);
            }
        }

        /// <summary>
        /// Flips the current state, so two taps bring the row back to where it started.
        /// </summary>
        Task Toggle() => ChangeStatus(!Enable);
    }
}
