/*
 * Builds an upsell page and a pop-up. The page shows a carousel of feature slides, where each
 * slide's banner swaps to a video player when tapped, and a Continue button that routes onward.
 * The pop-up offers an upgrade once the daily free writing feedback is used. Launch records
 * analytics and navigates with Feature and Register parameters. OnInitializing reads those back to
 * order the slides and to pick analytics scopes and routes. Swiping stops every slide's video by
 * calling each slide's SlideChanged, and each slide tracks its own playback through PlayTapped,
 * IsStarted and the player's Paused pseudo CSS state.
 */
using Domain;
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Olive;
using System.Collections.Generic;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Pro/ReasonVideos.zbl")]
    class ReasonVideos : UI.Templates.NavbarPageEmpty
    {
        static readonly AnalyticsScope OnboardingScope;
        static readonly AnalyticsScope PurchaseScope;
        static readonly AnalyticsScope FeatureScope;

        /// <summary>
        /// Feature passed through Launch; it is moved to the first slide and sent to Membership
        /// when Continue is tapped outside registration.
        /// </summary>
        ProFeature MainFeature;
        /// <summary>
        /// True when the page was opened from registration; it picks the onboarding analytics scope
        /// and sends Continue to the register flow.
        /// </summary>
        bool IsRegistering;

        public BigTitle BigTitleText = new BigTitle();
        public Zebble.Plugin.RecyclerCarousel<Domain.ProFeature, UI.Pages.ReasonVideos.ProFeatureTemplate> ReasonsCarousel = new Zebble.Plugin.RecyclerCarousel<Domain.ProFeature, UI.Pages.ReasonVideos.ProFeatureTemplate>();
        public Zebble.PrimaryButton ContinueButton = new Zebble.PrimaryButton(null);
        /// <summary>
        /// Builds the view tree: the title, the carousel and the Continue button, each wrapped in
        /// its own Center, added to Body in that order. Each slide is 248 wide and its children are
        /// not clipped.
        /// </summary>
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Zebble.Center __center1 = new Zebble.Center();
            BigTitleText.Id = "BigTitleText";
            BigTitleText.Translate = true;
            BigTitleText.Text = "9 reasons why users Love SolveRio Pro";
            BigTitleText.TextColor = Domain.SolveRioColors.Grape2;
            Zebble.Center __center2 = new Zebble.Center();
            ReasonsCarousel.Id = "ReasonsCarousel";
            ReasonsCarousel.ShowBullets = false;
            ReasonsCarousel.CenterAligned = true;
            ReasonsCarousel.ClipChildren = false;
            ReasonsCarousel.SlideWidth = 248;
            ReasonsCarousel.On(x => x.SlideChanged, OnSlideChanged);
            Zebble.Center __center3 = new Zebble.Center() { Style = { Margin = { Top = 20 } } };
            ContinueButton.Id = "ContinueButton";
            ContinueButton.Text = "Continue";
            ContinueButton.On(x => x.Tapped, ContinueTapped);
            await __center1.Add(BigTitleText, false); await __center2.Add(ReasonsCarousel, false); await __center3.Add(ContinueButton, false); await Body.AddRange(new View[] { __center1, __center2, __center3 });
        }

        /// <summary>
        /// Registration flows report under the onboarding scope and all other entries under the
        /// purchase scope.
        /// </summary>
        static AnalyticsScope RelatedScope(bool fromOnboarding) => fromOnboarding ? OnboardingScope : PurchaseScope;

        /// <summary>
        /// The anonymous object's Feature and Register names must match the keys read by Nav.Param
        /// in OnInitializing. The feature event is recorded only when a feature is given, and
        /// always before the enter event.
        /// </summary>
        public static Task Launch(ProFeature feature = null, bool isRegister = false)
        {
            if (feature != null)
                Analytics.Record(FeatureScope, feature.EventName, null, true, true);

            Analytics.Record(RelatedScope(isRegister), "enter", null, true, true);
            return Nav.Forward<ReasonVideos>(new { Feature = feature, Register = isRegister }, PageTransition.SlideForward);
        }

        /// <summary>
        /// Opens the page outside registration, with a randomly chosen feature that has a video
        /// placed first.
        /// </summary>
        public static Task RandomLaunch() => Launch(ProFeature.All.Where(f => f.HasVideo).PickRandom(), false);

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // Read before the carousel is filled, because the ordering below depends on it.
            MainFeature = Nav.Param<ProFeature>("Feature");
            IsRegistering = Nav.Param<bool>("Register");
            UIExtensions.Translate(ContinueButton);

            // Only features with videos become slides. Ordering by the boolean descending puts the
            // slide equal to MainFeature first (true sorts after false), and the stable sort keeps
            // the rest in their original order.
            await ReasonsCarousel.UpdateDataSource(ProFeature.All.Where(f => f.HasVideo).OrderByDescending(x => x == MainFeature));

            // The title colour set here follows dark mode and replaces the colour set in markup.
            BigTitleText.Width(75.Percent())
                .Margin(null, null, 20)
                .TextColor(Session.IsDark ? Colors.White : SolveRioColors.Grape);
        }

        public override async Task OnRendered()
        {
            await base.OnRendered();
            // Sizes the carousel to the height of the first rendered slide's container. This
            // relies on at least one slide existing, since First throws on an empty sequence.
            var container = ReasonsCarousel.AllDescendents().OfType<ProFeatureTemplate>().First().GetTemplateContainer();
            ReasonsCarousel.Height(container.ActualHeight).Width(ReasonsCarousel.Parent.ActualWidth);
        }

        public void StopAllVideos()
        {
            // Resets every slide, not only the one that was visible, so no video keeps playing off
            // screen.
            ReasonsCarousel.AllDescendents().OfType<ProFeatureTemplate>().Do(x => x.SlideChanged());
        }

        void OnSlideChanged()
        {
            Analytics.Record(RelatedScope(IsRegistering), "swipe", null, true, true);
            StopAllVideos();
        }

        /// <summary>
        /// Routing: a registering user goes to the register membership flow. Otherwise, if the
        /// first entry of Nav.Stack is SubscriptionComparison, the user goes to the challenge page.
        /// In every other case Membership opens with MainFeature.
        /// </summary>
        async Task ContinueTapped()
        {
            Analytics.Record(RelatedScope(IsRegistering), "next", null, true, true);

            if (IsRegistering) await Membership.Launch("register");
            else if (Nav.Stack.FirstOrDefault() is SubscriptionComparison) await VM.Pages.Challenge.Launch();
            else await Membership.Launch(MainFeature);
        }

        [EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Pro/ReasonVideos.zbl")]
        public class ProFeatureTemplate : Zebble.Plugin.RecyclerCarouselSlide<Domain.ProFeature>
        {
            /// <summary>
            /// Set by the first tap on a slide; while false, a tap runs the first-play path that
            /// swaps the banner for the player.
            /// </summary>
            bool PlayTapped;
            /// <summary>
            /// True while a video has been started and has not finished, so a tap resumes playback
            /// instead of restarting it.
            /// </summary>
            bool IsStarted;

            public Zebble.Stack TemplateContainer = new Zebble.Stack();
            public BigTitle FeatureTitle = new BigTitle();
            public Zebble.Stack ContentContainer = new Zebble.Stack();
            public Zebble.ImageView MuteButton = new Zebble.ImageView();
            public Zebble.ImageView Banner = new Zebble.ImageView();
            public Zebble.VideoPlayer Player = new Zebble.VideoPlayer();
            public Zebble.ImageView PlayButton = new Zebble.ImageView();
            public Light FeatureDescription = new Light();
            /// <summary>
            /// The player and mute button start ignored, leaving the banner and play button
            /// visible. Title, banner, video path and description are bound to the slide's Item.
            /// </summary>
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                TemplateContainer.Id = "TemplateContainer";
                FeatureTitle.Id = "FeatureTitle";
                FeatureTitle.Translate = true;
                FeatureTitle.Bind(x => x.Text, () => Item, x => x.Title);
                ContentContainer.Id = "ContentContainer";
                MuteButton.Id = "MuteButton";
                MuteButton.Path = "Images/Icons/gray/speaker.png";
                MuteButton.Ignored = true;
                Banner.Id = "Banner";
                Banner.Bind(x => x.Path, () => Item, x => x.Icon);
                Player.Id = "Player";
                Player.AutoPlay = false;
                Player.Ignored = true;
                Player.On(x => x.Tapped, VideoTapped).Bind(x => x.Path, () => Item, x => x.VideoUrl);
                PlayButton.Id = "PlayButton";
                PlayButton.Path = "Images/Icons/brand/play-circle-fill.png";
                FeatureDescription.Id = "FeatureDescription";
                FeatureDescription.Translate = true;
                FeatureDescription.Bind(x => x.Text, () => Item, x => x.Description);
                await ContentContainer.AddRange(new View[] { MuteButton, Banner, Player, PlayButton }); await TemplateContainer.AddRange(new View[] { FeatureTitle, ContentContainer, FeatureDescription }); await this.Add(TemplateContainer, false);
            }

            public override async Task OnInitializing()
            {
                await base.OnInitializing();

                TemplateContainer.Height(400);
                Banner.Size(200).CenterAlign(false);

                // The player sits 20 below the title's Y and follows it through the binding.
                Player.Y.BindTo(FeatureTitle.Y, fy => fy + 20);
                Player.Size(200).Margin(null, null, null, null, null, 20).CenterAlign(false).Tapped.Handle(VideoTapped);
                // Clearing IsStarted here makes the next tap that leaves the Paused state call
                // Start rather than Resume.
                Player.FinishedPlaying.Handle(() => { IsStarted = false; });
                // The mute button appears only once the video has loaded, and SlideChanged hides
                // it again.
                Player.LoadCompleted.Handle(() => MuteButton.IgnoredAsync(false));
                await Player.SetPseudoCssState("Paused", true);

                FeatureTitle.TextAlignment(Alignment.Center)
                    .Margin(null, null, 20)
                    .Font(16)
                    .TextColor(Session.IsDark ? Colors.White : SolveRioColors.Grape);

                FeatureDescription.TextAlignment(Alignment.Center)
                    .Margin(null, null, null, 20)
                    .Font(12)
                    .TextColor(Session.IsDark ? Colors.White : SolveRioColors.Grape);

                // Width is the banner's width plus 40, for example 240 once the banner has its 200
                // size.
                TemplateContainer.Background(SolveRioColors.White)
                    .Width(Banner.ActualWidth + 40)
                    .Margin(null, 10)
                    .Padding(null, 30);

                MuteButton.Width(Length.AutoStrategy.Content).Absolute(true).ZIndex(2);
                MuteButton.Tapped.Handle(MuteTapped);
                MuteButton.Y.BindTo(Player.Y, py => py + 10);
                // Pins the mute icon near the player's top-right corner, for example at x 150 and
                // y 10 for a 200-wide player at 0,0.
                MuteButton.X.BindTo(Player.X, Player.Width, (px, pw) => px + pw - 50);

                PlayButton.Size(57).Absolute(true).ZIndex(2).Tapped.Handle(VideoTapped);
                // Places the play button over the banner's middle. With the banner at 0,0 and 200
                // by 200, it lands at x 60 and y 75.
                PlayButton.Y.BindTo(Banner.Y, Banner.Height, (by, bh) => by + bh / 2 - 25);
                PlayButton.X.BindTo(Banner.X, Banner.Width, (bx, bw) => bx + bw / 2 - 40);
            }

            public override async Task OnRendered()
            {
                await base.OnRendered();
                // Reapplies the background after rendering so it follows dark mode; OnInitializing
                // sets it to white.
                TemplateContainer.Background(Session.IsDark ? SolveRioColors.Grey4 : SolveRioColors.White);
            }

            Task MuteTapped()
            {
                // The icon is chosen from the state before the toggle: unmuting shows the speaker
                // icon and muting shows the silent one.
                MuteButton.Path = Player.IsMuted ? "Images/Icons/gray/speaker.png" : "Images/Icons/gray/speaker-silent.png";
                Player.IsMuted = !Player.IsMuted;
                return Task.CompletedTask;
            }

            public override void Dispose()
            {
                // Stops playback before the base disposal, so a slide that is recycled or removed
                // does not keep playing.
                Player.Stop();
                base.Dispose();
            }

            /// <summary>
            /// The first tap hides the banner and play button, shows and starts the player, and
            /// clears Paused. Later taps toggle on the Paused state: from Paused they hide the play
            /// button and resume, or restart if playback had finished; otherwise they pause and
            /// show the play button again.
            /// </summary>
            async Task VideoTapped()
            {
                if (!PlayTapped)
                {
                    Analytics.Record(PurchaseScope, "Play", null, true, true);
                    PlayTapped = true;
                    await Banner.IgnoredAsync(true);
                    await Player.IgnoredAsync(false);
                    await PlayButton.IgnoredAsync(true);
                    Player.Start();
                    IsStarted = true;
                    await Player.UnsetPseudoCssState("Paused");
                    return;
                }

                if (Player.PseudoCssState == "Paused")
                {
                    await PlayButton.IgnoredAsync(true);

                    if (IsStarted) Player.Resume();
                    else
                    {
                        Player.Start();
                        IsStarted = true;
                    }

                    await Player.UnsetPseudoCssState("Paused");
                }
                else
                {
                    await PlayButton.IgnoredAsync(false);
                    Player.Pause();
                    await Player.SetPseudoCssState("Paused", true);
                }
            }

            public Stack GetTemplateContainer() => TemplateContainer;

            /// <summary>
            /// Returns the slide to its banner state. Clearing PlayTapped sends the next tap
            /// through the first-play path.
            /// </summary>
            public async Task SlideChanged()
            {
                PlayTapped = false;
                Player.Stop();
                await Player.IgnoredAsync(true);
                await Banner.IgnoredAsync(false);
                await PlayButton.IgnoredAsync(false);
                await MuteButton.IgnoredAsync(true);
            }
        }
    }
}
namespace UI.Pages
{
    /// <summary>
    /// Modal that explains the free writing feedback is used up and offers a path to upgrade.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Chat/WritingPromotionPopUp.zbl")]
    class WritingPromotionPopUp : BaseModal
    {
        public Zebble.ImageView MainImage = new Zebble.ImageView();
        public Zebble.PrimaryButton ContinueButton = new Zebble.PrimaryButton(null);
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Zebble.Center __center1 = new Zebble.Center();
            MainImage.Id = "MainImage";
            MainImage.Path = "Images/Alex/Lexi-Writing.png";
            Bold __bold1 = new Bold() { Translate = true, Text = "Writing Feedback", TextAlignment = Zebble.Alignment.Center };
           __bold1.Set(x => { x.Style.Font.Size = 24; });
            Bold __bold2 = new Bold() { Translate = true, Text = "You've used your daily free writing feedback. Upgrade to Pro if you like to get feedback on your writings.", TextAlignment = Zebble.Alignment.Center }
            .Set(x => { x.Style.Font.Size = 14; })
            .Set(x => { x.Style.Padding(20, default(float?), default(float?), default(float?), default(float?), default(float?), default(float?)); });
            Zebble.Center __center2 = new Zebble.Center();
            ContinueButton.Id = "ContinueButton";
            ContinueButton.Text = "Continue";
            ContinueButton.On(x => x.Tapped, Continue);
            // Content order is the image, the bold title, the message and then the Continue
            // button.
            await __center1.Add(MainImage, false); await __center2.Add(ContinueButton, false); await Content.AddRange(new View[] { __center1, __bold1, __bold2, __center2 });
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            MainImage.Size(200);
            ContinueButton.Background(SolveRioColors.Turquoise).TextColor(SolveRioColors.White);
        }

        async Task Continue()
        {
            // The pop-up is hidden before the membership page opens.
            await Nav.HidePopUp();
            await Membership.Launch(ProFeature.AiChat);
        }
    }
}
