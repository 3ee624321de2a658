/*
 * Shows a row with a loading GIF until Set supplies text, then removes the GIF and reveals a text
 * bubble and an arrow button. Tapping the arrow removes this row's parent first and only then
 * raises SendTapped, so handlers run after the container is gone.
 */
using System.Threading.Tasks;
using Zebble;


namespace UI.Modules
{

    public class Transcript : Row
    {
        public AsyncEvent SendTapped = new AsyncEvent();
        readonly ImageView Loading = new ImageView()
                                .Path($"Images/loading-tr.gif")
                                .Size(100)
                                .MiddleAlign().CenterAlign();
        readonly ImageView Button = new ImageView()
                                      .Width(10.Percent())
                                      .Path($"Images/Icons/arrow-up.png")
                                      .Visible(false);
        readonly TextView TextView = new TextView()
                                    .Width(85.Percent())
                                    .TextAlignment(Alignment.TopRight)
                                    .Background(Domain.SolveRioColors.White)
                                    .BorderRadius(15)
                                    .Padding(8)
                                    .Visible(false)
                                    .TextColor(Domain.SolveRioColors.Black);

        /// <summary>
        /// Filled by Set from the text view's height at the moment the text is shown.
        /// </summary>
        public float TextViewSize;
        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            // Shifts the arrow right by half its own laid-out width.
            Button.Margin(left: Button.ActualWidth / 2);
        }
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            this.Width(98.Percent()).CenterAlign().Margin(top: 10);
            await Add(Loading);
            await Add(TextView);
            await Add(Button);
            Button.Tapped.Handle(OnSendButtonTapped);
        }


        async Task OnSendButtonTapped()
        {
            // Removes the parent, not just this row, so the whole enclosing container leaves the
            // screen.
            await Parent.RemoveSelf();
            await SendTapped.Raise();
        }

        /// <summary>
        /// Because this is async void, callers cannot await it, and the text and button appear only
        /// after the GIF has been removed.
        /// </summary>
        public async void Set(string text)
        {
            await Loading.RemoveSelf();
            TextView.Text(text);
            TextView.Visible(true);
            Button.Visible(true);
            TextViewSize = TextView.ActualHeight;
        }
    }
}
