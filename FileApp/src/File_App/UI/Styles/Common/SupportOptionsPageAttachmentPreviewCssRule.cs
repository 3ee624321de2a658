/*
 * Applies the same values as the FeedbackPage attachment preview rule, but to a view under a
 * SupportOptionsPage: half width, height from content, a 20 top margin and images/empty.png as a
 * centred background image.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services;

    [EscapeGCop("Auto-generated")]
    [CssSelector("", @"SupportOptionsPage #AttachmentPreview")]
    [CssBody("width: 50%; background-image: url(images/empty.png); background-position: center; height: calc(\"Content\"); margin-top: 20px;")]
    class SupportOptionsPageAttachmentPreviewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Matching depends only on a SupportOptionsPage ancestor; the AttachmentPreview id is
            // never compared here.
            view = CssEngine.FindParentByType<global::UI.Pages.SupportOptionsPage>(view);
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
