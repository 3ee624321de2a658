/*
 * Shows the word lists to pick from as a scrolling page: an outstanding list, a completed block
 * under a subtitle, and a button for more lists, with a map icon in the nav bar. Each list is a
 * SubjectList whose rows are ItemView instances bound to VM.Pages.DiscoverSelect.Item, so every
 * row's icon, progress, counts, chevron and badge follow its item. Visibility comes from bindings
 * to Ignored rather than adding or removing views, and taps go to the page or item view model.
 */
namespace UI.Pages
{
    using Zebble;
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Zebble.Services.Css;
    using Olive;

    [Zebble.Services.Css.SourceCode("Views/Discover/DiscoverSelect.zbl")]
    [Zebble.CacheView, Olive.EscapeGCop("Auto-generated")] internal class DiscoverSelect : ScrollableNavBarPage, Zebble.ITemplate<VM.Pages.DiscoverSelect>
    {
        /// <summary>
        /// Outstanding and Completed are read from this model once, as the Source of the two lists.
        /// </summary>
        public VM.Pages.DiscoverSelect Model = Zebble.Mvvm.ViewModel.The<VM.Pages.DiscoverSelect>();
        public Icon FullMapIcon = new Icon();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            NavBar.Title = "Pick a word list";
            FullMapIcon.Id = "FullMapIcon";
            FullMapIcon.Of = "idiomslogo";
            FullMapIcon.On(x => x.Tapped, async () => await Model.TapMap());
            var __hSpacer1 = new HSpacer
            {
            }
            .Set(x => x.Style.Padding.Top(30f))
            .Set(x => x.Style.Padding.Bottom(15f));
            var hasSubjectList = new SubjectList
            {
                Source = Model.Outstanding
            }
            .Set(x => x.Style.Margin.Bottom(15f));
            // Ignored is bound to the negation of HasCompleted, so this subtitle and the completed
            // list below are hidden whenever HasCompleted is false and reappear when it turns
            // true.
            var __subtitle1 = new Subtitle
            {
                Text = "Fully uncovered",
                Translate = true
            }.Bind("Ignored", () => Model.HasCompleted, value => !value)
            .Set(x => x.Style.Margin.Bottom(7.5f))
            .Set(x => x.Style.Padding.Top(15f))
            .Set(x => x.Style.Padding.Bottom(15f));
            var __subjectList2 = new SubjectList
            {
                Source = Model.Completed
            }.Bind("Ignored", () => Model.HasCompleted, value => !value);
            // Same pattern: the button is ignored while Model.HasSubjects is false.
            var __secondaryButton1 = new SecondaryButton
            {
                Text = "More lists...",
                Translate = true
            }
            .On(x => x.Tapped, async () => await Model.TapMyInterests())
            .Bind("Ignored", () => Model.HasSubjects, value => !value);
            // Both lists, the subtitle and the button stack inside one HSpacer whose padding of 30
            // top and 15 bottom frames the whole block in Body.
            await __hSpacer1.AddRange(hasSubjectList, __subtitle1, __subjectList2, __secondaryButton1);
            await NavBar.Right.Add(FullMapIcon, setFocus: false);
            await Body.Add(__hSpacer1, setFocus: false);
        }

        protected override async Task OnNavigationCompleted()
        {
            await base.OnNavigationCompleted();
            // Runs after the base navigation work, re-syncing layout once the page is on screen.
            await TrySyncLayout();
        }

        /// <summary>
        /// CollectionView pairing each VM.Pages.DiscoverSelect.Item with an ItemView; the page uses
        /// two instances, one per source list.
        /// </summary>
        [Zebble.Services.Css.SourceCode("Views/Discover/DiscoverSelect.zbl")]
        [Olive.EscapeGCop("Auto-generated")] public class SubjectList : Zebble.CollectionView<VM.Pages.DiscoverSelect.Item, DiscoverSelect.ItemView>
        {
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                ItemSize = 98;
            }

        }

        /// <summary>
        /// Row template: a rounded, clipped bordered row with an icon or image, title, progress and
        /// counts, a chevron and a pro badge.
        /// </summary>
        [Zebble.Services.Css.SourceCode("Views/Discover/DiscoverSelect.zbl")]
        [Zebble.CacheView, Olive.EscapeGCop("Auto-generated")] public class ItemView : Zebble.Stack, Zebble.ITemplate<VM.Pages.DiscoverSelect.Item>
        {
            public VM.Pages.DiscoverSelect.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.DiscoverSelect.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                this.On(x => x.Tapped, () => Model.Tap());
                Style.Padding.Bottom(7.5f);
                var __border1 = new Border
                {
                    ClipChildren = true
                }.Bind("BackgroundColor", () => Domain.SolveRioColors.Frame)
                .Set(x => x.Style.BorderRadius = 10f);
                // This Icon and the LazyImage below are switched by the same IconName test: an
                // empty IconName ignores the icon and shows the image from Model.Image, a
                // non-empty one does the reverse, so exactly one of the two is laid out.
                var __icon1 = new Icon
                {
                    Xxl = true
                }.Bind("Of", () => Model.IconName)
                .Bind("Ignored", () => Model.IconName, value => value.IsEmpty())
                .Set(x => x.Style.Height = Length.AutoStrategy.Container);
                var __lazyImage1 = new LazyImage
                {
                    Xxl = true
                }.Bind("Path", () => Model.Image)
                .Bind("Ignored", () => Model.IconName, value => value.HasValue())
                .Set(x => x.Style.Height = Length.AutoStrategy.Container);
                var __spacer1 = new Spacer();
                var __regular1 = new Regular
                {
                    Wrap = false,
                    Translate = true
                }.Bind("Text", () => Model.Title)
                .Set(x => x.Style.Margin.Bottom(7.5f));
                // Takes total, known, learning and unknown counts; it is ignored when TotalCount
                // is 0, so an empty list shows no 4-high bar at all.
                var __progressRow1 = new ProgressRow()
                .Bind("Total", () => Model.TotalCount)
                .Bind("Known", () => Model.KnownCount)
                .Bind("Learning", () => Model.LearningCount)
                .Bind("Unknown", () => Model.UnknownCount)
                .Bind("Ignored", () => Model.TotalCount, x => x == 0)
                .Set(x => x.Style.Margin.Bottom(7.5f))
                .Set(x => x.Style.Height = 4);
                var __row1 = new Row();
                var uncoveredText = new Info
                {
                    TextAlignment = Alignment.Left
                }.Bind("Text", () => Model.UncoveredCount);
                var wordsText = new Info
                {
                    Translate = true,
                    TextAlignment = Alignment.Right
                }.Bind("Text", () => Model.WordCount);
                var __fittedMiddle1 = new FittedMiddle()
                .Set(x => x.Style.Margin.Right(15f));
                var __chevron1 = new Chevron
                {
                    Active = false
                }.Bind("Completed", () => Model.IsCompleted);
                // Required is computed from Model.Source through IsRestricted, not read from a
                // flag on the item.
                var __proBadge1 = new ProBadge()
                .Bind("Required", () => Model.Source, x => x.IsRestricted());
                await __row1.AddRange(uncoveredText, wordsText);
                await __spacer1.AddRange(__regular1, __progressRow1, __row1);
                await __fittedMiddle1.Add(__chevron1, setFocus: false);
                await __border1.AddRange(__icon1, __lazyImage1, __spacer1, __fittedMiddle1, __proBadge1);
                await Add(__border1, setFocus: false);
            }

            /// <summary>
            /// Nested Row subclass; new Border inside ItemView resolves to this type, which gives
            /// every row a 1-wide Shade1 border once at construction, unlike the bound background
            /// colour.
            /// </summary>
            private class Border : Row
            {
                public Border()
                {
                    this.Border(1, color: Domain.SolveRioColors.Shade1);
                }
            }
        }
    }
}
