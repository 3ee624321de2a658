/*
 * Builds the view modules for the profile area: a personalisation list of category previews, a
 * placeholder for loading or no connection, a map legend the user can dismiss, a progress chart
 * with range buttons and a notification popup. Each class creates its child views in
 * InitializeFromMarkup and then adjusts them in Zebble lifecycle hooks such as OnInitializing and
 * OnPreRender. MyProgress and NotificationModal read shared state through
 * Domain.UserSession.Current and Domain.NotificationsService.Current. KnowledgeHelper stores its
 * dismissed state in a flag file named by FlagName. MyProgress listens to the static
 * Domain.User.GoalChanged event, so it must unsubscribe in Dispose.
 */
namespace UI.Modules
{
    using System;
    using Zebble;
    using Zebble.Services.Css;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [SourceCode("Views/Misc/Profile/Personalise/PersonaliseModule.zbl")]
    internal class PersonaliseModule : Zebble.Stack
    {
        #pragma warning disable
        /// <summary>
        /// Stacks an intro text above four category previews, one for each Type value: profession,
        /// topic, exam, then movies and TV shows.
        /// </summary>
        protected async override System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __textView1 = new SolveRioTextView() { Translate = true, Text = "Your life is unique. Choose what you like, or care about, to get the best out of SolveRio.", Wrap = true }.Set(x=>x.Style.TextAlignment = Alignment.Middle);
            var __categoryPreview1 = new CategoryPreview() { Type = "Profession" };
            var __categoryPreview2 = new CategoryPreview() { Type = "Topic" };
            var __categoryPreview3 = new CategoryPreview() { Type = "Exam" };
            var __categoryPreview4 = new CategoryPreview() { Type = "MovieAndTvShows" };
            await this.AddRange(__textView1, __categoryPreview1, __categoryPreview2, __categoryPreview3, __categoryPreview4);
        }
        #pragma warning restore
    }
}
namespace UI.Modules
{
    using Zebble;
    using Zebble.Services.Css;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [SourceCode("Views/Misc/Profile/Personalise/NoInternetView.zbl")]
    internal class NoInternetView : Zebble.Stack
    {
        public Zebble.Stack BackgroundView = new Zebble.Stack();
        public Zebble.ImageView LoadingImageView = new Zebble.ImageView();
        public Zebble.TextView TitleTextView = new Zebble.TextView();
        public Zebble.TextView ContentTextView = new Zebble.TextView();
        #pragma warning disable
        /// <summary>
        /// Nests the loading image in a Center inside BackgroundView, followed by the title and
        /// content text. ClipChildren is off, so children placed outside this stack's bounds are
        /// not cut off.
        /// </summary>
        protected async override System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.ClipChildren = false;
            this.BackgroundView.Id = "BackgroundView";
            var __center1 = new Zebble.Center();
            this.LoadingImageView.Id = "LoadingImageView";
            this.TitleTextView.Id = "TitleTextView";
            this.ContentTextView.Id = "ContentTextView";
            await __center1.Add(this.LoadingImageView, requestLayout: false);
            await this.BackgroundView.AddRange(__center1, this.TitleTextView, this.ContentTextView);
            await this.Add(this.BackgroundView, requestLayout: false);
        }
        #pragma warning restore
        /// <summary>
        /// Default title; a caller may set it before initialization to replace it.
        /// </summary>
        public string Title { get; set; } = "Your list is loading";
        
        public string Content { get; set; } = "Make sure you’re connected to the Internet.";

        /// <summary>
        /// Copies Title and Content into the text views once, so changing the properties after this
        /// point does not update the displayed text.
        /// </summary>
        public override async System.Threading.Tasks.Task OnInitializing()
        {
            await base.OnInitializing();
            this.TitleTextView.Text = Title;
            this.ContentTextView.Text = Content;
        }
    }
}
namespace UI.Modules
{
    using Olive;
    using Zebble;
    using Zebble.Services.Css;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [SourceCode("Views/Misc/Profile/Map/KnowledgeHelper.zbl")]
    internal class KnowledgeHelper : Zebble.Row
    {
        public Zebble.Canvas UncoverPixel = new Zebble.Canvas();
        public Zebble.TextView UncoverText = new Zebble.TextView();
        public Zebble.Canvas CurrentPixel = new Zebble.Canvas();
        public Zebble.TextView CurrentText = new Zebble.TextView();
        public Zebble.ImageView Close = new Zebble.ImageView();
        #pragma warning disable
        /// <summary>
        /// Lays out a legend row of coloured pixels with labels. Known and To Learn are always
        /// shown, while To Uncover and Current word can be hidden in OnPreRender. A StretchSiblings
        /// sits between the labels and the Close icon.
        /// </summary>
        protected async override System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.AutoFlash = false;
            var __canvas1 = new Zebble.Canvas() { CssClass = "pixel known" };
            var __textView1 = new Zebble.TextView() { Text = "Known", CssClass = "known" };
            var __canvas2 = new Zebble.Canvas() { CssClass = "pixel tolearn" };
            var __textView2 = new Zebble.TextView() { Text = "To Learn", CssClass = "tolearn" };
            this.UncoverPixel.Id = "UncoverPixel";
            this.UncoverPixel.CssClass = "pixel uncover";
            this.UncoverText.Id = "UncoverText";
            this.UncoverText.Text = "To Uncover";
            this.UncoverText.CssClass = "uncover";
            this.CurrentPixel.Id = "CurrentPixel";
            this.CurrentPixel.CssClass = "pixel current";
            this.CurrentText.Id = "CurrentText";
            this.CurrentText.Text = "Current word";
            this.CurrentText.CssClass = "current";
            var __stretchSiblings1 = new Zebble.StretchSiblings();
            this.Close.Id = "Close";
            // Tapping Close hides the legend and, when a flag name is set, remembers that choice.
            this.Close.On(x=>x.Tapped, ClosedTapped);
            await this.AddRange(__canvas1, __textView1, __canvas2, __textView2, this.UncoverPixel, this.UncoverText, this.CurrentPixel, this.CurrentText, __stretchSiblings1, this.Close);
        }
        #pragma warning restore
        /// <summary>
        /// Names the flag file that records whether the user closed this legend; when it has no
        /// value, closing lasts only for this view.
        /// </summary>
        public string FlagName { get; set; }
        
        public bool ShowCurrentWord { get; set; }
        
        public bool ShowToUncover { get; set; }
        
        /// <summary>
        /// True when the flag file for FlagName is set, meaning the user closed the legend earlier.
        /// </summary>
        public bool IsHiddenFromUser => Domain.BoolFlagFile.Of(FlagName).IsSet();

        bool HasFlag => FlagName.HasValue();

        /// <summary>
        /// Before rendering, hides the optional entries, sets the close icon image and re-applies a
        /// stored dismissal. Example: ShowCurrentWord false with ShowToUncover true leaves Known,
        /// To Learn and To Uncover visible.
        /// </summary>
        public override async System.Threading.Tasks.Task OnPreRender()
        {
            await base.OnPreRender();
            if (!ShowCurrentWord)
            {
                await this.CurrentPixel.IgnoredAsync(true);
                await this.CurrentText.IgnoredAsync(true);
            }
            if (!ShowToUncover)
            {
                await this.UncoverPixel.IgnoredAsync(true);
                await this.UncoverText.IgnoredAsync(true);
            }
            this.Close.Background(null, "Images/Icons/black/x2.png", Alignment.Middle);
            // Without a flag name there is no file to read, so the legend stays visible.
            if (HasFlag)
            {
                await this.IgnoredAsync(IsHiddenFromUser);
            }
        }

        void ClosedTapped() => Toggle(hide: true);

        /// <summary>
        /// Keeps the on-screen state and the flag file in step; passing false would show the legend
        /// and clear the flag.
        /// </summary>
        void Toggle(bool hide)
        {
            this.Ignored(hide);
            if (HasFlag)
            {
                Domain.BoolFlagFile.Of(FlagName).Set(hide);
            }
        }
    }
}
namespace UI.Modules
{
    using System;
    using System.Linq;
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using Zebble;
    using Zebble.Services.Css;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [SourceCode("Views/Misc/Profile/Widgets/MyProgress.zbl")]
    internal class MyProgress : Zebble.Stack
    {
        public Zebble.Row RangeTypes = new Zebble.Row();
        public SolveRioButton Daily = new SolveRioButton();
        public SolveRioButton Weekly = new SolveRioButton();
        public SolveRioButton Monthly = new SolveRioButton();
        public SolveRioTextView DailyGoal = new SolveRioTextView();
        public UI.Modules.ProgressChart Chart = new UI.Modules.ProgressChart();
        #pragma warning disable
        /// <summary>
        /// Builds a row of Daily, Weekly and Monthly buttons plus the daily goal text above the
        /// chart, all inside a content frame with zero margin.
        /// </summary>
        protected async override System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.AutoFlash = false;
            var __contentFrame1 = new Zebble.ContentFrame().Set(x=>x.Style.Margin(0));
            this.RangeTypes.Id = "RangeTypes";
            this.Daily.Id = "Daily";
            this.Daily.Text = "Daily";
            this.Daily.On(x=>x.Tapped, OnDailyTapped);
            this.Weekly.Id = "Weekly";
            this.Weekly.Text = "Weekly";
            this.Weekly.On(x=>x.Tapped, OnWeeklyTapped);
            this.Monthly.Id = "Monthly";
            this.Monthly.Text = "Monthly";
            this.Monthly.On(x=>x.Tapped, OnMonthlyTapped);
            this.DailyGoal.Id = "DailyGoal";
            this.DailyGoal.Translate = true;
            this.DailyGoal.On(x=>x.Tapped, OnDailyGoalTapped);
            this.Chart.Id = "Chart";
            await this.RangeTypes.AddRange(this.Daily, this.Weekly, this.Monthly, this.DailyGoal);
            await __contentFrame1.AddRange(this.RangeTypes, this.Chart);
            await this.Add(__contentFrame1, requestLayout: false);
        }
        #pragma warning restore
        /// <summary>
        /// The selected range; it decides which button is active and which goal multiplier
        /// GetIdealValue uses.
        /// </summary>
        Domain.DateRangeType DateRangeType;
        /// <summary>
        /// Starts true so the first showing draws the chart; GoalChanged sets it again.
        /// </summary>
        bool ChartNeedsRedraw = true;

        /// <summary>
        /// Registers the redraw check for every showing or page revisit, draws once for the default
        /// range, then subscribes to goal changes.
        /// </summary>
        public override async System.Threading.Tasks.Task OnInitializing()
        {
            await base.OnInitializing();
            await WhenShownOrPageRevisited(RedrawChartIfNeeded);
            await SetDataRangeType(DateRangeType);

            Domain.User.GoalChanged += GoalChanged;
        }

        /// <summary>
        /// Unsubscribes from the static event first; otherwise the event would keep this module
        /// reachable and keep calling it after disposal.
        /// </summary>
        public override void Dispose()
        {
            Domain.User.GoalChanged -= GoalChanged;
            base.Dispose();
        }

        /// <summary>
        /// Only marks the chart as stale; the redraw waits until the view is next shown or
        /// revisited.
        /// </summary>
        void GoalChanged(int newGoal) => ChartNeedsRedraw = true;

        /// <summary>
        /// Does nothing unless a goal change or the first showing marked the chart stale. The range
        /// update starts without being awaited, so the goal text is set right away.
        /// </summary>
        void RedrawChartIfNeeded()
        {
            if (!ChartNeedsRedraw) return;

            SetDataRangeType(DateRangeType).RunInParallel();
            SetDailyGoalText();

            ChartNeedsRedraw = false;
        }

        void SetDailyGoalText() => DailyGoal.Text = Domain.UserSession.Current.DailyGoalText();

        /// <summary>
        /// Scales the per-day goal in minutes to the selected range. Example: a 30-minute goal
        /// gives 30 for Daily, 210 for Weekly and 930 for Monthly in a 31-day month.
        /// </summary>
        int GetIdealValue()
        {
            if (DateRangeType == Domain.DateRangeType.Daily) return Domain.UserSession.Current.GoalMinsPerDay;
            if (DateRangeType == Domain.DateRangeType.Weekly) return Domain.UserSession.Current.GoalMinsPerDay * 7;
            // Monthly uses the length of the current month, so the ideal value differs between a
            // 28-day and a 31-day month.
            return Domain.UserSession.Current.GoalMinsPerDay * System.DateTime.Now.DaysInMonth();
        }

        Task OnDailyTapped() => SetDataRangeType(Domain.DateRangeType.Daily);

        Task OnWeeklyTapped() => SetDataRangeType(Domain.DateRangeType.Weekly);

        Task OnMonthlyTapped() => SetDataRangeType(Domain.DateRangeType.Monthly);

        /// <summary>
        /// Opens the goal settings page; RedrawChartIfNeeded picks up a changed goal when the page
        /// is revisited.
        /// </summary>
        Task OnDailyGoalTapped() => Nav.Forward<global::SettingGoal>(new { IsAction = true }, transition: PageTransition.SlideForward);

        /// <summary>
        /// Stores the range, marks only the matching button active and rebuilds the chart, all in
        /// one UI batch.
        /// </summary>
        async Task SetDataRangeType(Domain.DateRangeType type)
        {
            DateRangeType = type;

            var buttons = new[] { Daily, Weekly, Monthly };
            // Relies on the enum's integer values being 0, 1 and 2 in Daily, Weekly, Monthly
            // order; any other value would index outside the array.
            var active = buttons[(int)type];

            await UIWorkBatch.Run(async () =>
            {
                // Updates one button at a time, setting active on the chosen button and clearing
                // it on the other two.
                await buttons.AwaitSequential(x => x.SetPseudoCssState("active", x == active));
                await UpdateChart();
            }, false);
        }

        /// <summary>
        /// Turns each report entry into a percentage of the range's ideal value, keyed by entry
        /// name, and replaces the chart items with the result.
        /// </summary>
        async Task UpdateChart()
        {
            var data = Domain.UserSession.Current.DailySeconds.Report(DateRangeType);
            var idealValue = GetIdealValue();
            Chart.Items.Set(data.ToDictionary(x => x.Name, x => (float)x.Value.AsPercentageOf(idealValue, true, 0)));
        }
    }
}
namespace UI.Modules
{
    using System;
    using System.Threading.Tasks;
    using Olive;
    using Zebble;
    using Zebble.Services.Css;
    
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [SourceCode("Views/Misc/Profile/Widgets/NotificationModal.zbl")]
    internal class NotificationModal : Zebble.Stack
    {
        public Zebble.Stack Backdrop = new Zebble.Stack();
        public Zebble.Stack Animatable = new Zebble.Stack();
        public Zebble.Canvas Arrow = new Zebble.Canvas();
        public Zebble.Stack Container = new Zebble.Stack();
        #pragma warning disable
        /// <summary>
        /// Starts ignored, so the popup stays hidden until Show is called; tapping the backdrop or
        /// the animated panel closes it. The list inside the container is bound to the notification
        /// stream.
        /// </summary>
        protected async override System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.AutoFlash = false;
            this.Ignored = true;
            this.Backdrop.Id = "Backdrop";
            this.Backdrop.On(x=>x.Tapped, Hide);
            this.Animatable.Id = "Animatable";
            this.Animatable.AutoFlash = false;
            this.Animatable.On(x=>x.Tapped, Hide);
            this.Arrow.Id = "Arrow";
            this.Container.Id = "Container";
            var __listView1 = new ListView<Domain.FriendNotification, UI.Modules.NotificationModal.NotificationRow>().Bind("DataSource", ()=>Stream.Items).Bind("Ignored", ()=>Stream.Items, ListIgnored);
            await this.Container.Add(__listView1, requestLayout: false);
            await this.Animatable.AddRange(this.Arrow, this.Container);
            await this.AddRange(this.Backdrop, this.Animatable);
        }
        #pragma warning restore
        [Olive.EscapeGCop("Auto-generated")]
        [SourceCode("Views/Misc/Profile/Widgets/NotificationModal.zbl")]
        public class NotificationRow : Zebble.ListViewItem<Domain.FriendNotification>
        {
            /// <summary>
            /// Gives every row except the first the separated state, using this item's index in the
            /// parent modal's stream. Example: index 0 gets no state, index 3 gets separated.
            /// </summary>
            public override async System.Threading.Tasks.Task OnInitializing()
            {
                await base.OnInitializing();
                this.PseudoCssState = "separated".OnlyWhen(FindParent<NotificationModal>().Stream.Items.Value.IndexOf(Item) != 0);
            }
            #pragma warning disable
            protected async override System.Threading.Tasks.Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                this.AutoFlash = false;
                var __textView1 = new Zebble.TextView() { Text = Text };
                var __imageView1 = new Zebble.ImageView() { CssClass = "reject", Ignored = IconIgnored }.On(x=>x.Tapped, OnRejectTapped);
                await this.AddRange(__textView1, __imageView1);
            }
            #pragma warning restore
            /// <summary>
            /// Builds the message from the sender's name; any type other than Followed or Rejected
            /// throws ArgumentOutOfRangeException.
            /// </summary>
            public string Text => this.Item.Type switch
            {
                Domain.FriendNotificationType.Followed => Item.Name + " is following you.",
                Domain.FriendNotificationType.Rejected => Item.Name + " rejected your invitation.",
                _ => throw new ArgumentOutOfRangeException(nameof(Item.Type))
            };

            public bool IconIgnored => Item.Get(_=>true);

            #region App Code

            /// <summary>
            /// Sends this notification's handle to the ban API when the reject icon is tapped.
            /// </summary>
            public Task OnRejectTapped() => Domain.FriendshipApis.Ban(Item.Handle);
            #endregion
        }
        #pragma warning restore
        /// <summary>
        /// Shared notification source; each row also reads it through FindParent to work out its
        /// position.
        /// </summary>
        public Domain.NotificationsService Stream => Domain.NotificationsService.Current;

        /// <summary>
        /// Places the panel below the status bar and the top safe area, plus 45 units. Example: a
        /// 20-unit status bar and no inset give a top of 65.
        /// </summary>
        float GetTop() => Device.Screen.StatusBar.Height + Device.Screen.SafeAreaInsets.Top + 45;

        /// <summary>
        /// Un-ignores the modal before animating so the panel can be seen; it fades in while rising
        /// 10 units to its resting top.
        /// </summary>
        public async Task Show()
        {
            await IgnoredAsync(false);
            await Animatable.Animate(200.Milliseconds(), b => b.Opacity(0).Y(GetTop() + 10), b => b.Opacity(1).Y(GetTop()));
        }

        /// <summary>
        /// Runs Show's animation in reverse, then waits another 200 ms before ignoring the modal
        /// again.
        /// </summary>
        async Task Hide()
        {
            await Animatable.Animate(200.Milliseconds(), b => b.Opacity(1).Y(GetTop()), b => b.Opacity(0).Y(GetTop() + 10));
            await Task.Delay(200.Milliseconds()).Then(() => this.IgnoredAsync(true));
        }

        /// <summary>
        /// Hides the list when the stream has no items.
        /// </summary>
        bool ListIgnored(System.Collections.Generic.IEnumerable<Domain.FriendNotification> items) => items.None();
    }
}
