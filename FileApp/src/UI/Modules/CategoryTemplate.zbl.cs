/*
 * Renders one grid cell for a subject: a picture above a 35-unit caption, sized by category and
 * coloured by theme. A subject with Id 0 that is not named "Lexi" is treated as a placeholder.
 * Placeholders get padding, a top border on the caption and reduced opacity in dark mode, and
 * their details are not loaded. Tapping the cell hands the subject to the enclosing
 * CategoryPreview.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;
using Olive;

namespace UI.Modules
{
    class CategoryTemplate : GridCell<CategoryGridDataSource>
    {
        Subject Subject => Item.Subject;

        int ImageHeight
        {
            get
            {
                // Category 1 gets an 80-unit image and every other category 110. With the 35-unit
                // caption, the cell is 115 or 145 tall.
                if (Subject.CategoryId == 1)
                    return 80;
                else return 110;
            }
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            Id = "subject-template";

            // With no bound item nothing is built, although the Id has already been set.
            if (Item == null)
                return;

            var isFake = Subject.Id == 0 && Subject.Name != "Lexi";
            var backgroundColor = Session.IsDark ?  SolveRioColors.Grey2 : (isFake ? SolveRioColors.Cloud : Colors.White);

            // Details load in the background and are not awaited before the cell is built.
            if (!isFake)
                Subject.LoadDetails().RunInParallel(); // Async

            var wrapper = this
                .CssClass("subject-preview")
                .Height(35 + ImageHeight)
                .Margin(null, null, null, 8, 8)
                .Background(backgroundColor)
                .On(x => x.Tapped, OnSubjectSelected);

            var image = new ImageView
                {
                    FailedPlaceholderImagePath = "images/icons/" + UIContext.WhetherTheme("white", "black") + "/GeneralTopic.png"
                }
                .Stretch()
                .Background(Session.IsDark ? backgroundColor : SolveRioColors.Cloud)
                .Alignment(Alignment.Middle)
                .Height(ImageHeight)
                .Padding(isFake ? 20 : 0)
                .Opacity(isFake && Session.IsDark ? 0.3f : 1.0f);

            // Image bytes already held on the subject take priority over looking up an image path.
            if (Subject.ImageData == null)
                image.Path(Subject.GetImage());
            else image.ImageData(Subject.ImageData);

            var name = new TextView()
                .Text(Subject.ToString())
                .Font(11)
                .Wrap()
                .Translate()
                .Padding(2)
                .TextAlignment()
                .Height(35);

            if (isFake)
                name.Border(top: 1, color: backgroundColor.Darken(20));

            await wrapper.Add(image, awaitNativeAttachment: false);
            await wrapper.Add(name, awaitNativeAttachment: false);
        }

        /// <summary>
        /// Needs a CategoryPreview ancestor, which handles the actual selection.
        /// </summary>
        Task OnSubjectSelected() => FindParent<CategoryPreview>().OnSubjectSelected(Subject);
    }
}
