/*
 * Styles the AttachmentPreview element of a FeedbackPage. Matches accepts any view that has a
 * FeedbackPage ancestor, and Apply then gives it half width, a height taken from its content, a 20
 * top margin and images/empty.png as a centred background image.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("", @"FeedbackPage #AttachmentPreview")]
    [CssBody("width: 50%; background-image: url(images/empty.png); background-position: center; height: calc(\"Content\"); margin-top: 20px;")]
    class FeedbackPageAttachmentPreviewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Only the ancestry is tested here; the AttachmentPreview id from the selector is
            // never compared in this method.
            view = CssEngine.FindParentByType<global::UI.Pages.FeedbackPage>(view);
            if (view is null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = Length.AutoStrategy.Content;
            view.Css.Width = 50.Percent();
            view.Css.Margin.Top = 20f;
            view.Css.BackgroundImageAlignment = Alignment.Middle;
            view.Css.BackgroundImagePath = @"images/empty.png";
            return Task.CompletedTask;
        }
    }
}
