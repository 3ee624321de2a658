/*
 * Shows the video guide items as a horizontal carousel of recycled slides, each with an icon,
 * title, description, a video and a Continue button. On every slide change, and whenever the page
 * is shown or revisited, it stops every video in the carousel, points the current slide's player
 * at that item's video URL and starts it, then adjusts the slide's height and bullets. While the
 * user pans, a host ScrollView is locked whenever the gesture is more horizontal than vertical.
 * Pan handlers are attached in the constructor and the slide-change handler in OnRendered; Dispose
 * detaches all three.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using VM.Components;
using Zebble;
using Zebble.Plugin;
using Zebble.Services;

namespace UI.Modules
{
    [Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Pro/VideoGuideCarousel.zbl")]
    class VideoGuideCarousel : FittedCarousel<Domain.VideoGuidesFeature, VideoGuideCarousel.Slide>
    {
        ScrollView HostScroller;
        VideoFrame Frame;

        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            ShowBullets = false;
            ClipChildren = false;
            SlideGap = 15;
            // The data source is the static guide list, so slide indexes line up with VideoGuide
            // indexes, which ResetVideos relies on.
            DataSource = Domain.VideoGuidesFeature.VideoGuide;
        }
        public VideoGuideCarousel()
        {
            // Both the ongoing pan and its final event run the same check, so the scroller state
            // follows the last movement of the gesture.
            Panning.FullEvent += DisableScrollerWhenSliding;
            PanFinished.FullEvent += DisableScrollerWhenSliding;
        }

        public override async System.Threading.Tasks.Task OnRendered()
        {
            await base.OnRendered();

            SlideChanging.Event += AdjustCarouselElements;

            // Not awaited, so OnRendered finishes without waiting for the first adjustment.
            WhenShownOrPageRevisited(AdjustCarouselElements).RunInParallel();
            this.MatchChildrenHeight();
        }

        void AdjustCarouselElements()
        {
            ResetVideos();
            // Slides are matched by data index rather than position because recycled slides can be
            // in any order.
            var slide = AllDescendents().OfType<Slide>().FirstOrDefault(x => x.Index == CurrentSlideIndex);
            if (slide == null) return;
            slide.AdjustCarouselHeight();
            slide.AdjustBulletContainer();
        }

        void ResetVideos()
        {
            var allVideos = AllDescendents().OfType<VideoFrame>().ToArray();
            // Every frame is stopped first, so a video on a slide that has left view keeps no
            // sound playing.
            allVideos.Do(x => x.Player.Stop());
            // The current video is found through its slide's data index, since recycled slides
            // can sit in any order and there may be fewer frames than data items.
            var currentVideo = AllDescendents().OfType<Slide>().FirstOrDefault(x => x.Index == CurrentSlideIndex)?.LearnVideo;
            if (currentVideo == null) return;
            // The path is assigned only when the slide becomes current, so frames from GetVideo
            // carry no URL until then.
            currentVideo.Player.Path = VideoGuidesFeature.VideoGuide[CurrentSlideIndex].VideoUrl;
            currentVideo.Player.Start();
        }

        void DisableScrollerWhenSliding(PannedEventArgs args)
        {
            var xDiff = Math.Abs(args.From.X - args.To.X);
            var yDiff = Math.Abs(args.From.Y - args.To.Y);
            // The parent is looked up on first use and cached; no parent ScrollView means nothing
            // to lock.
            HostScroller ??= FindParent<ScrollView>();
            if (HostScroller == null) return;
            // Ties count as vertical; for a pan from (0,0) to (30,10), xDiff 30 beats yDiff 10, so
            // scrolling is turned off and the scroller is reset to offset 0.
            HostScroller.EnableScrolling = yDiff >= xDiff;
            if (!HostScroller.EnableScrolling)
                HostScroller.ScrollTo(0F);
        }


        public override void Dispose()
        {
            Panning.FullEvent -= DisableScrollerWhenSliding;
            PanFinished.FullEvent -= DisableScrollerWhenSliding;
            SlideChanging.Event -= AdjustCarouselElements;
            base.Dispose();
        }

        /// <summary>
        /// Returns a new empty frame; the URL argument is not read here.
        /// </summary>
        public static VM.Components.VideoFrame GetVideo(string videoUrl) => new VM.Components.VideoFrame { };

        [Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Pro/VideoGuideCarousel.zbl")]
        public class Slide : RecyclerCarouselSlide<VideoGuidesFeature>
        {
            public VideoFrame LearnVideo = new VideoFrame { };

            protected override async System.Threading.Tasks.Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                // Views are built first, then added bottom-up, so each container holds its
                // children before the whole tree joins the slide.
                var __contentFrame1 = new ContentFrame
                {
                    Direction = Zebble.RepeatDirection.Vertical,
                };

                var __row1 = new Row()
    .Set(x =>
    {
        x.Style.Margin.Bottom((float)7.5);
    }
    );

                var __spacer1 = new Spacer
                {
                    Xs = true,
                }
    .Bind("BackgroundColor", () => SolveRioColors.Background)
    .Set(x =>
    {
        x.Style.Width(60);
    }
    )
    .Set(x =>
    {
        x.Style.Height(Length.AutoStrategy.FitToChildren);
    }
    );

                var __middle1 = new Middle();

                var __center1 = new Center();

                var __icon1 = new Icon
                {
                    Sm = true,
                }
    .Bind("Of", () => Item, x => x.PiorIcon);

                var __regular1 = new Regular
                {
                    Xxs = true,
                }
    .Bind("Text", () => Item, x => x.Title)
    .Bind("TextColor", () => TextColor)
    .Set(x =>
    {
        x.Style.Margin.Top((float)10);
    }
    );

                var __hGap1 = new HGap
                {
                    Xs = true,
                };

                var __stack1 = new Zebble.Stack();

                var __title1 = new Title
                {
                    Translate = true,
                    TextAlignment = Zebble.Alignment.Middle,
                    Default = true,
                }
    .Bind("Text", () => Item, x => x.Title)
    .Set(x =>
    {
        x.Style.Margin.Bottom((float)7.5);
    }
    );

                var __light1 = new Light
                {
                    Translate = true,
                    Xs = true,
                }.Bind("Text", () => Item, x => x.Description);

                LearnVideo.Id = "LearnVideo";
                LearnVideo.Bind("Model", () => Item, x => GetVideo(x.VideoUrl));

                var __primaryButton1 = new PrimaryButton
                {
                    Text = "Continue",
                    Translate = true,
                }
    .On(x => x.Tapped, Continue)
    .Set(x =>
    {
        x.Style.Margin(7.5f);
    }
    );

                await __center1.Add(__icon1, preAddAction: null);

                await __middle1.AddRange(new Zebble.View[]
                {
                    __center1,
                    __regular1,
                });

                await __spacer1.Add(__middle1, preAddAction: null);

                await __stack1.AddRange(new Zebble.View[]
                {
                    __title1,
                    __light1,
                });

                await __row1.AddRange(new Zebble.View[]
                {
                    __spacer1,
                    __hGap1,
                    __stack1,
                });

                // The frame stacks vertically: header row, video, then button.
                await __contentFrame1.AddRange(new Zebble.View[]
                {
                    __row1,
                    LearnVideo,
                    __primaryButton1,
                });

                await Add(__contentFrame1, preAddAction: null);
            }

            /// <summary>
            /// Follows the session theme: Eggplant when light, Turquoise otherwise.
            /// </summary>
            public static Bindable<Color> TextColor => Session.IsLight.Get(x => x ? SolveRioColors.Eggplant : SolveRioColors.Turquoise);

            public override async Task OnRendered()
            {
                await base.OnRendered();
                // The height is set after rendering because it needs the measured width; a width
                // of 200 gives a height of 358.
                LearnVideo.Height(LearnVideo.ActualWidth * 1.79F);
            }

            VideoGuideCarousel mainParent;
            /// <summary>
            /// The parent lookup runs once and is cached after it finds a carousel.
            /// </summary>
            VideoGuideCarousel MainParent => mainParent ?? (mainParent = this.FindParent<VideoGuideCarousel>());
            /// <summary>
            /// The item's position in the carousel's data, e.g. 2 for the third guide, or -1 when
            /// there is no parent carousel.
            /// </summary>
            public int Index => MainParent?.DataSource.IndexOf(Item.Value) ?? -1;

            async Task Continue()
            {
                // The video is stopped before the null check, so tapping Continue always halts
                // playback even without an item.
                LearnVideo.Player.Stop();
                if (Item == null) return;
                await Item.Value.OnTapped();
            }
        }
    }
}
