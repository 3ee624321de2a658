using Domain;
using SolveRio;
using System;
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace UI
{
    [CacheView]
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Components/Layout/ContextMenu.zbl")]
    public class ContextMenu : Backstage, ITemplate<VM.Components.ContextMenu>, ITemplate
    {
        public VM.Components.ContextMenu Model = Zebble.Mvvm.ViewModel.The<VM.Components.ContextMenu>();
        public Zebble.Stack Animatable = new Zebble.Stack();
        public Zebble.CollectionView<VM.Components.ContextMenu.Item, ContextMenu.ItemView> Host = new Zebble.CollectionView<VM.Components.ContextMenu.Item, ContextMenu.ItemView>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            // Tapping anywhere on the backstage outside the menu closes it through the model.
            this.On(x => x.Tapped, () => Model.Close());
            var __container1 = new Container();
            Animatable.Id = "Animatable";
            // It starts invisible and 5 lower; Show animates it to opacity 1 and bottom margin 0,
            // and Hide animates it back to these values.
            Animatable.Opacity = 0f;
            Animatable.Bind("BackgroundColor", () => Domain.SolveRioColors.Light2.OrIfDark(Domain.SolveRioColors.Dark4))
            .Set(x => x.Style.BorderRadius = 15f)
            .Set(x => x.Style.Margin(null, null, null, 5f))
            .Set(x => x.Style.Height = new Length.BindingLengthRequest(View.Root.Height, Host.Height, (rh, hh) => hh.LimitMax(rh / 2)))
            ;
            var __vStickyScroll1 = new VStickyScroll();
            Host.Id = "Host";
            Host.Source = Model.Items;
            // Each row is laid out at a fixed 53 high, so the list height is the item count times
            // 53, before the half-screen cap.
            Host.ItemSize = 53f;
            await __vStickyScroll1.Add(Host);
            await Animatable.Add(__vStickyScroll1);
            await __container1.Add(Animatable);
            await Add(__container1);
        }

        class Container : Zebble.Stack
        {
            readonly VM.Components.ContextMenu Model = Zebble.Mvvm.ViewModel.The<VM.Components.ContextMenu>();

            public Container()
            {
                this.Absolute().Width(180);
                // This subscription is removed in Dispose; without that, the shared model would
                // keep the container alive and keep moving it.
                Model.Position.Changed += OnPositionChanged;
            }

            void OnPositionChanged()
            {
                var point = Model.Position.Value;
                // The menu's right edge is placed at the tapped X and its top at the tapped Y.
                // With a tap at X 300, the left edge ends up at 300 minus the current actual
                // width, 180, giving 120.
                this.X(point.X - ActualWidth).Y(point.Y);
            }

            public override void Dispose()
            {
                Model.Position.Changed -= OnPositionChanged;
                base.Dispose();
            }
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // Panning goes through Hide, which closes the model first when it is still open.
            this.On(x => x.Panning, Hide);
            // This handler is detached in Dispose for the same reason as the position handler.
            Model.IsOpen.Changed += OnIsOpenChanged;
        }

        void OnIsOpenChanged()
        {
            // Show and Hide are started without awaiting, so a quick open then close can run both
            // animations at once.
            if (Model.IsOpen) Show().RunInParallel();
            else Hide().RunInParallel();
        }

        public override void Dispose()
        {
            Model.IsOpen.Changed -= OnIsOpenChanged;
            base.Dispose();
        }

        public override async Task Show()
        {
            await base.Show();

            await Animatable.AnimateSwiftAsync(x =>
                x.Opacity(1f).Margin(null, null, null, 0f));
        }

        public override async Task Hide()
        {
            // While the model still reports open, hiding only asks it to close and returns; the
            // resulting IsOpen change calls Hide again, which then runs the fade-out. Skipping
            // this check would leave the model open while the view disappears.
            if (Model.IsOpen) { Model.Close(); return; }

            await Animatable.AnimateSwiftAsync(x =>
                x.Opacity(0f).Margin(null, null, null, 5f));

            await base.Hide();
        }

        [CacheView]
        [EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Components/Layout/ContextMenu.zbl")]
        public class ItemView : Spacer, ITemplate<VM.Components.ContextMenu.Item>, ITemplate
        {
            public VM.Components.ContextMenu.Item Model = Zebble.Mvvm.ViewModel.The<VM.Components.ContextMenu.Item>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                Direction = RepeatDirection.Horizontal;
                // Tap flashing is turned off for menu rows.
                AutoFlash = false;

                this.On(x => x.Tapped, () => Model.Tap());

                var __icon1 = new Icon { Sm = true }.Bind("Of", () => Model.IconName);
                var __hGap1 = new HGap { Xs = true };
                var __middle1 = new Middle();
                var a = new Regular { Translate = true, AdjustFont = 10 }.Bind("Text", () => Model.Text);
                await __middle1.Add(a);
                await AddRange(new View[] { __icon1, __hGap1, __middle1 });
            }

            public override async Task OnInitialized()
            {
                await base.OnInitialized();

                // The divider depends on Split read once after initialization, so a later change
                // to Split does not redraw the border.
                Style.Border(null, null, null, Model.Split ? 1 : 0, null, Domain.SolveRioColors.Text5);
            }

            public ItemView() : base()
            {
            }
        }

        public ContextMenu() : base()
        {
        }
    }

    [CacheView]
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Components/Chart/MyProgress.zbl")]
    internal class MyProgress : Zebble.Stack, ITemplate<VM.Components.MyProgress>, ITemplate
    {
        public VM.Components.MyProgress Model = Zebble.Mvvm.ViewModel.The<VM.Components.MyProgress>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var __row1 = new Row()
            .Set(x => x.Style.Margin.Bottom(15f))
            ;
            var __row2 = new Row()
            .Set(x => x.Style.Margin.Right(12f))
            ;
            var a = new Tab { Text = "Daily" }.Bind("IsSelected", () => Model.IsDailySelected).On(x => x.Tapped, () => Model.TapDaily())
            .Set(x => x.Style.Margin.Right(3.75f))
            ;
            var b = new Tab { Text = "Weekly" }.Bind("IsSelected", () => Model.IsWeeklySelected).On(x => x.Tapped, () => Model.TapWeekly())
            .Set(x => x.Style.Margin.Right(3.75f))
            ;
            var c = new Tab { Text = "Monthly" }.Bind("IsSelected", () => Model.IsMonthlySelected).On(x => x.Tapped, () => Model.TapMonthly())
            .Set(x => x.Style.Margin.Right(3.75f))
            ;
            var __tab4 = new Tab().Bind("Text", () => Model.DailyGoalText).On(x => x.Tapped, () => Model.TapDailyGoal());
            // Extra item views beyond the data source are hidden rather than left blank.
            var __hSmartList1 = new HSmartList<VM.Components.MyProgress.Item, ItemView, XxsHGap> { HideExtras = true, DataSource = Model.Items };
            await __row2.AddRange(new View[] { a, b, c });
            await __row1.AddRange(new View[] { __row2, __tab4 });
            await AddRange(new View[] { __row1, __hSmartList1 });
        }

        [CacheView]
        [EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Components/Chart/MyProgress.zbl")]
        public class ItemView : Zebble.Stack, ITemplate<VM.Components.MyProgress.Item>, ITemplate
        {
            public VM.Components.MyProgress.Item Model = Zebble.Mvvm.ViewModel.The<VM.Components.MyProgress.Item>();
            public ProgressCircle Progress = new ProgressCircle();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                Progress.Id = "Progress";
                Progress.Bind("FillPercentage", () => Model.Value)
                .Set(x => x.Style.Margin.Bottom(3.75f))
                .Set(x => x.Style.Height = new Length.BindingLengthRequest(Progress.Width, a => a))
                ;

                var __light1 = new Light { Translate = true, Xs = true, TextAlignment = Alignment.Middle, Wrap = true }.Bind("Text", () => Model.Title)
                .Bind("TextColor", () => Domain.SolveRioColors.Eggplant.OrIfDark(Domain.SolveRioColors.White))
                ;

                // The subtitle line is left out of layout when the model says to ignore it.
                var __light2 = new Light { Translate = true, Xs = true, TextAlignment = Alignment.Middle, Wrap = true }.Bind("Ignored", () => Model.IgnoreSubtitle).Bind("Text", () => Model.Subtitle)
                .Bind("TextColor", () => Domain.SolveRioColors.Eggplant.OrIfDark(Domain.SolveRioColors.White))
                ;

                await AddRange(new View[] { Progress, __light1, __light2 });
            }

            public ItemView() : base()
            {
            }
        }

        class XxsHGap : HGap
        {
            public XxsHGap()
            {
                // A one-high, extra-extra-small gap placed between progress items.
                this.Height(1).Xxs();
            }
        }

        public class Tab : PrimaryToggleButton
        {
            public Tab()
            {
                // Tab width follows its content, and the font may shrink to fit the wrapped text.
                this.Translate().Dense(true).AdjustFont(6, 11f).Wrap(true).Width(Length.AutoStrategy.Content);
            }
        }

        public MyProgress() : base()
        {
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Home/FriendsAndPeopleComponent.zbl")]
    internal class PeopleList : Zebble.CollectionView<VM.Pages.FriendsAndPeopleComponent.Item, ItemView>
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            // Every person row is laid out at a fixed 80 high.
            ItemSize = 80f;
            Direction = RepeatDirection.Vertical;
        }

        public PeopleList() : base()
        {
        }
    }

    [CacheView]
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Home/FriendsAndPeopleComponent.zbl")]
    internal class ItemView : Zebble.Stack, ITemplate<VM.Pages.FriendsAndPeopleComponent.Item>, ITemplate
    {
        public VM.Pages.FriendsAndPeopleComponent.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.FriendsAndPeopleComponent.Item>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var __stack1 = new Zebble.Stack()
            .Bind("BackgroundColor", () => Domain.SolveRioColors.Frame)
            .Bind("Enabled", () => Model.IsCurrent, x => !x).On(x => x.Tapped, () => Model.Tap())
            .Set(x => x.Style.Padding(null, null, null, null, 7.5f, null, 7.5f))
            ;

            var __vGap1 = new VGap { Xs = true };

            var __avatar1 = new Avatar
            {
                Default = true,
                Circle = true,
                Xxl = true
            }.Bind("Path", () => Model.Avatar).Bind("FailedPlaceholderImagePath", () => Model.FailedPlaceholderImagePath).Bind("HasPro", () => Model.HasPro);

            var __vGap2 = new VGap { Xs = true };

            var __stack2 = new Zebble.Stack();

            var __hSpacer1 = new HSpacer();

            var a = new Regular
            {
                Translate = Model.IsMoreItem,
                Sm = true,
                Wrap = true,
                AdjustFont = 6
            }.Bind("Text", () => Model.DisplayName);

            var b = new Light
            {
                Xs = true,
                Wrap = true,
                Ignored = Model.IsMoreItem,
            }.Bind("Text", () => Model.CurrentWeekProgress);

            var __vGap3 = new VGap { Xs = true };

            await __hSpacer1.AddRange(new View[] { a, b });
            await __stack2.Add(__hSpacer1);
            await __stack1.AddRange(new View[] { __vGap1, __avatar1, __vGap2, __stack2, __vGap3 });
            await Add(__stack1);
        }

        public ItemView() : base()
        {
        }
    }
}
