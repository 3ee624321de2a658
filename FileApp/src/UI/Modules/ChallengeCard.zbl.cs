/*
 * Builds a challenge card's scrolling layout: a word image area, a question container, a choices
 * container and a "Not Sure?" footer, with an optional banner above them. InitializeFromMarkup
 * builds the view tree. OnInitializing and OnRendered size the image area and turn scrolling on or
 * off from the content height. Load puts the card's Word into the bindable Item, which the
 * background and rank widgets read. Subclasses change behaviour through virtual members for the
 * banner, video, image override, question image and the forget penalty. Tapping "Not Sure?" may
 * cost a heart, then opens the word's learning page and dismisses the card.
 */
using VM.Pages;
using Zebble.Billing;
using Zebble;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Olive;
using Zebble.Services.Css;
using System.Linq.Expressions;
using Domain;
using UI;
using VM;
namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    [SourceCode("Views/Practice/Challenge/Cards/ChallengeCard.zbl")]
    internal abstract class ChallengeCard : BaseCard
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            ImageContainer.Id = "ImageContainer";
            var wordBackground = new ChallengeWordBackground() { AllowVideo = AllowsVideo, OverrideImageUrl = OverrideImageUrl(), CompactMenu = true };
            // The background and rank widgets read Item through bindings, so they show nothing
            // until Load sets Item.
            wordBackground.Bind(nameof(wordBackground.Word), () => Item);
            var wordRank = new WordRank().Bind(nameof(WordRank.Word), () => Item);
            var questionGap = new VGap();
            var choicesGap = new VGap();
            BannerContainer.Id = "BannerContainer";
            // A subclass that overrides IsBannerIncluded to false drops the banner area from the
            // layout.
            BannerContainer.Ignored = !IsBannerIncluded;
            var banner = new HardWordBanner { Learning = Learning };
            Footer.Id = "Footer";
            ContentScroll.Id = "ContentScroll";
            ContentScroll.Set(x => x.Style.Height = Length.AutoStrategy.Content);
            MainContainer.Id = "MainContainer";
            MainContainer.ClipChildren = false;
            ContentContainer.Id = "ContentContainer";
            ContentContainer.ClipChildren = false;
            QuestionArea.Id = "QuestionArea";
            QuestionContainer.Id = "QuestionContainer";
            ChoicesContainer.Id = "ChoicesContainer";
            ChoicesContainer.ClipChildren = false;
            NotSureContainer.Id = "NotSureContainer";
            NotSure.Id = "NotSure";
            NotSure.Translate = true;
            NotSure.Text = "Not Sure?";
            // The tree is built from the inner containers outward, so each container already holds
            // its children when it is added to its parent. The whole tree reaches the card through
            // the final Add of ContentScroll.
            await ImageContainer.AddRange(wordBackground, wordRank);
            await QuestionArea.AddRange(ImageContainer, questionGap, QuestionContainer);
            await NotSureContainer.Add(NotSure, render: false);
            await Footer.Add(NotSureContainer, render: false);
            await BannerContainer.Add(banner, render: false);
            await ContentContainer.AddRange(QuestionArea, choicesGap, ChoicesContainer, Footer);
            await MainContainer.AddRange(BannerContainer, ContentContainer);
            await ContentScroll.Add(MainContainer, render: false);
            await Add(ContentScroll, render: false);
            NotSure.On(x => x.Tapped, NotSureTapped).Set(x => x.Style.Width = 160).Set(x => x.Style.Padding(top: 7f, right: 17f, bottom: 4f, left: 17f)).Set(x => x.Style.Margin.Top = 15).Set(x => x.Style.Margin.Bottom = 10).Set(x => x.Style.TextAlignment = Alignment.Center);
        }

        protected virtual bool IsBannerIncluded => true;
        protected virtual bool AllowsVideo => true;

        protected virtual string OverrideImageUrl() => null;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // Scrolling is re-evaluated whenever the scroll content changes size, for example when
            // choices are added later.
            ContentScroll.ContentSizeChanged.Handle(() => SetScrollViewScrollingStatus(ContentScroll));
            this.Height(Length.AutoStrategy.Content);
            QuestionArea.Height(Length.AutoStrategy.Default).Height.MinLimit(74);
            // The image area takes 40% of the scroll view's height: a 500-unit-high scroll view
            // gives a 200-unit image area.
            ImageContainer.Height(ContentScroll.ActualHeight / 2.5);
        }

        public virtual bool NoIndexLetter => false;

        public ScrollView ContentScroll = new ScrollView();
        public Stack MainContainer = new Stack();
        public Stack BannerContainer = new Stack();
        public Stack ContentContainer = new Stack();
        public Stack QuestionArea = new Stack();
        public Canvas ImageContainer = new Canvas();
        public Canvas QuestionContainer = new Canvas();
        public Stack ChoicesContainer = new Stack();
        public Stack Footer = new Stack();
        public Center NotSureContainer = new Center();
        public Bold NotSure = new Bold(null);

        public override async Task OnRendered()
        {
            await base.OnRendered();
            // Scrolling is checked again after the scroll view renders, because its ActualHeight
            // may be unknown during initialization.
            ContentScroll.Rendered.Handle(() => SetScrollViewScrollingStatus(ContentScroll));
            ContentContainer.Height.Update();
        }

        static void SetScrollViewScrollingStatus(ScrollView scrollView)
        {
            var contentSize = scrollView.CalculateContentSize();
            // The 5-unit tolerance ignores a tiny overflow. With a 600-unit viewport, 604 units of
            // content leave scrolling off and 606 units turn it on.
            scrollView.EnableScrolling = contentSize.Height > scrollView.ActualHeight + 5;
        }

        static readonly AnalyticsScope ChatBotScope;

        public override async Task Load()
        {
            await base.Load();
            // Setting Item pushes the word to every widget bound to it.
            Item.Set(Word);
            // With the default ShowQuestionImage of false, the image area is ignored and takes no
            // space.
            if (ShowQuestionImage)
                ImageContainer.Height.Update();
            else
                await ImageContainer.IgnoredAsync(true);
        }

        protected virtual bool ShowQuestionImage => false;

        internal override void Activate()
        {
            base.Activate();

            Footer.Visible(this != null);
            Word.Data().BufferNews();
        }
        public async Task NotSureTapped()
        {
            // Outside the learning process, the tap is dropped when ShouldEarnHeart returns true,
            // so no sound plays and no navigation happens.
            if (!Learning.InLearningProcess && await ShouldEarnHeart()) return;

            await AudioContext.Play(AudioContext.DingSound.NotSureAnswer);

            // The heart is lost only when Forgot reports true, the current page is a Challenge and
            // the user has no Pro.
            if (KnowledgeState.Forgot(Learning, RememberCountPunishment) &&
                Zebble.Mvvm.ViewModel.Page is VM.Pages.Challenge && !UserSession.HasPro())
                HeartTransaction.Lose();

            await NavigateToDefinitionPage();
        }

        /// <summary>
        /// The number passed to KnowledgeState.Forgot when the user taps "Not Sure?". Subclasses
        /// may change it.
        /// </summary>
        protected virtual int RememberCountPunishment => 3;

        protected async Task NavigateToDefinitionPage()
        {
            // Records that a lookup has happened and counts today's lookup before the learning
            // page opens. The card is dismissed only after NewLearn.Launch completes.
            BoolFlagFile.Of("EverLookedUp").Set();
            Today.LookedUp(Word);
            await NewLearn.Launch(Word);
            await Dismiss();
        }

        public override string ToString() => $"{Info} | {base.ToString()}";

        readonly Bindable<Word> Item = new();

        public class ChallengeWordBackground : VideoWordBackground
        {
            readonly ProCover Cover = new();

            public async Task Load()
            {
                // Increments today's seen-media counter only when NeedsCover is true.
                if (NeedsCover()) DailyCounter.MediaSeen.Today++;
            }

            bool NeedsCover()
            {
                // Users added within the last 24 hours, words that cannot show video, and Pro
                // users all return false.
                if (UserSession.Current.DateAdded > DateTime.Now.AddDays(-1)) return false;
                if (CanShowVideo == false) return false;
                return !BillingContext.Current.HasPro();
            }

            class ProCover : Canvas
            {
                readonly Icon Image;
                readonly Bold ProText;
                readonly Icon Lock;

                public ProCover()
                {
                    // The checkerboard image, lock icon and "View" text are added in that order
                    // during initialization, so later children draw over earlier ones.
                    Image = new Icon("Checkerboard").Opacity(0.8f).Size(100.Percent()).BackgroundColor(SolveRioColors.Light1.OrIfDark(SolveRioColors.Transparent)).Background(stretch: Stretch.Fit);
                    ProText = new Bold().Text("View").TextColor(SolveRioColors.Text).TextAlignment(Alignment.Center).Size(100.Percent()).Font(size: 12);
                    Lock = new Icon("Lock").CenterVertically().Alignment(Alignment.Center).Height(30.Percent());

                    this.Size(100.Percent()).ZIndex(10);
                    // ZIndex 10 puts the cover above the background media. A tap opens the
                    // photo/video feature's preview.
                    this.On(x => x.Tapped, async () => await Feature.PhotoVideo.Peek());
                }

                public override async Task OnInitializing()
                {
                    await base.OnInitializing();
                    await Add(Image);
                    await Add(Lock);
                    await Add(ProText);
                }
            }

        }
    }

}
