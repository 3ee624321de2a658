/*
 * Milestones page: shows a scrollable list of milestone rows bound to the view model's Items, with
 * an absolutely positioned vertical line added to the body before the scroll view. The line is
 * placed only once, when the first row is added to the list, and sits on the horizontal center of
 * that row's icon. Each time the page is shown or revisited, it waits half a second. If a
 * milestone was recently achieved, it then scrolls to the achieved row and tells that item to
 * celebrate. The ChildAdded handler registered during initialization is removed again in Dispose.
 */
using System.Threading.Tasks;
using UI;
using VM;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using static Domain.SolveRioColors;
using static Olive.OliveExtensions;
using static Zebble.Mvvm.ViewModel;

namespace UI.Pages
{
    partial class Milestones
    {
        public VM.Pages.Milestones Model = The<VM.Pages.Milestones>();
        /// <summary>
        /// Absolute canvas, 8 wide; DrawVerticalLine sets its X, Y and height.
        /// </summary>
        public Canvas VerticalLine = new();
        public VStickyScroll Completed = new();
        public CollectionView<VM.Pages.Milestones.Item, MilestoneRow> MilestonesList = new();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            NavBar.Title = "Milestones";

            var __upgradeButton1 = new UpgradeButton();

            VerticalLine.Id = "VerticalLine";
            VerticalLine.Absolute =  true;
            VerticalLine.Bind(x => x.BackgroundColor, () => 
                Turquoise).Set(x => x.Style.Width(8));
            Completed.Id = "Completed";
            Completed.Set(x => x.Style.Padding(null, 15, 0));
            MilestonesList.Id = "MilestonesList";
            // Matches each MilestoneRow's height: 85 for RowContent plus 15 bottom padding gives
            // 100.
            MilestonesList.ItemSize = 100f;
            MilestonesList.Bind(x => x.Source, () => Model.Items);

            await Completed.Add(MilestonesList, false);
            await NavBar.Right.Add(__upgradeButton1, false);
            await Body.AddRange(new View[]{VerticalLine,Completed});
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // Fires for every added row; the IsDrawn guard lets only the first call position the
            // line.
            MilestonesList.ChildAdded.Handle(DrawVerticalLine);
            await base.WhenShownOrPageRevisited(async () =>
            {
                await Task.Delay(500);
                // Scrolls the achieved row into view first, and only then runs its celebration.
                if (Model.RecentlyAchievedMilestone.Value is not null)
                {
                    await Scrolling();
                    await Model.AchievedItem.Value.CelebrateAchievedMilestone();
                }
            });
        }

        public override void Dispose()
        {
            // Removes the same handler added in OnInitializing.
            MilestonesList.ChildAdded.RemoveActionHandler(DrawVerticalLine);
            base.Dispose();
        }

        /// <summary>
        /// Set on the first draw and never reset, so each page instance positions the line only
        /// once.
        /// </summary>
        bool IsDrawn;
        void DrawVerticalLine()
        {
            if (IsDrawn) return;

            IsDrawn = true;

            // The first row found serves as the reference for the line's X position and for the
            // bottom padding.
            var completed = MilestonesList.FindDescendent<MilestoneRow>();

            // Centers the line on the icon; for example, an icon center of 40 and a line width of
            // 8 give x = 36.
            var x = completed.GetAbsoluteX() - (VerticalLine.ActualWidth / 2);

            // The height runs from the list's top to the scroll view's height, minus the list's
            // bottom margin and the row's bottom padding.
            VerticalLine.X(x).Y(MilestonesList.ActualY).Height(Completed.ActualHeight - MilestonesList.Margin.Bottom() - completed.Padding.Bottom());
        }

        async Task Scrolling()
        {
            // Finds the row whose model is the same object as AchievedItem.Value; when no row
            // matches, nothing scrolls.
            var completedItem = MilestonesList.Descendents<MilestoneRow>().FirstOrDefault(x => x.Model == Model.AchievedItem.Value);

            if (completedItem is not null)
                await Completed.ScrollToView(completedItem, whenEntirelyVisible: true, offset: 0);
        }

        public partial class MilestoneRow
        {
            public VM.Pages.Milestones.Item Model = The<VM.Pages.Milestones.Item>();
            public Row RowContent = new Row();
            public Icon MilestoneImage = new Icon();
            public Bold TargetText = new Bold();
            public Light RewardText = new Light();
            public Icon QuestionImage = new Icon();
            public Regular ClaimButton = new Regular();

            /// <summary>
            /// Adds up the left margin and left padding of MilestoneImage and of each ancestor
            /// below the Milestones page, then adds half the icon width to get the icon's center.
            /// For example, offsets of 15 and 10 with an icon width of 60 give 55.
            /// </summary>
            public float GetAbsoluteX()
            {
                View v = MilestoneImage;
                var x = 0f;
                for (; v.GetType() != typeof(Pages.Milestones); v = v.Parent)
                    x += v.Margin.Left.CurrentValue + v.Padding.Left.CurrentValue;

                return x +(MilestoneImage.ActualWidth / 2);
            }
        }
    }
}
