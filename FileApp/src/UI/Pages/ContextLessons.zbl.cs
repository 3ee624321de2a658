/*
 * Builds a lesson list for the scenario held in the view model: a header image above a carousel
 * with one slide per conversation. On initializing, the page subscribes to the model's Leave flag
 * and builds the carousel at once. Each later change of Leave rebuilds it, or empties the
 * container when Leave is set. After the carousel is added, a delayed background task steps past
 * the leading run of completed conversations and plays a celebration on the last finished one. It
 * then queues a first-visit guide on the first slide. Dispose removes the Leave handler added in
 * OnInitializing.
 */
using System;
using System.Threading.Tasks;
using Zebble.IO;
using Zebble;
using Zebble.Device;
using static Zebble.Animation;
using static Zebble.ViewExtensions;
using static System.ZebbleExtensions;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using Olive;
using static Olive.OliveExtensions;
using System.Net.Http;
using static Zebble.UIWorkBatch;
using static System.Math;
using System.Net.Http.Headers;
using Zebble.Mvvm;
using Zebble.Plugin;
using Zebble.Services.Css;

namespace UI.Pages
{
    using VM.Pages;
    using Domain;
	using static Domain.Scenarios;
	using Stack = Zebble.Stack;

    [Css.SourceCode("Views/Practice/A1/ContextLessons.zbl")]
    [EscapeGCop("Auto-generated")]
    [CacheView]
    internal class ContextLessons : ScrollableNavBarPage, Zebble.ITemplate<VM.Pages.ContextLessons>
    {
        /// <summary>
        /// Replaced with a new carousel on every rebuild in ResetSlides; the delayed background
        /// task reads it after it has been added.
        /// </summary>
        private FittedCarousel<Domain.Scenarios.Conversation, QuestionView> Slides;

        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Set<ContextLessons>(this, x =>
            {
                // The nav bar title follows the Name of the model's current scope and updates when
                // Scope changes.
                x.NavBar.Bind(a => a.Title, () => Model.Scope, a => a.Name);
            });

            var __stack1 = Set<Stack>(new Stack(), x =>
            {
                // A negative bottom margin of 30 pulls the following carousel up over the lower
                // edge of the image.
                x.Style.Margin(bottom: -30F);
            });

            var __image1 = Set<SolveRioImage>(new SolveRioImage { Wiggle = true }.Bind(a => a.Path, () => Model.Scope, x => x.ImageUrl()), x =>
            {
                // The image height is 65% of the page width, so a width of 400 gives a height of
                // 260.
                x.Style.Height = new Length.BindingLengthRequest(Width, a => a * .65F);
            });

            // The container is a field, not a local, so that ResetSlides can clear it and add a
            // new carousel later.
            CarouselContainer.Id = "CarouselContainer";

            var __vGap1 = new VGap { Lg = true };

            await __stack1.Add(__image1);

            await Body.AddRange(__stack1, CarouselContainer, __vGap1);
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // The handler is added here and removed in Dispose; the call that follows builds the
            // first carousel without waiting for a change.
            Model.Leave.Changed += ResetSlides;
            ResetSlides();
        }

        protected override bool ShouldAddBack() => true;

        public override Task OnBackTapped() => Model.TapBack();

        public override void Dispose()
        {
            Model.Leave.Changed -= ResetSlides;
            base.Dispose();
        }

        void ResetSlides()
        {
            RunSync(async () =>
            {
                // While Leave is set, the carousel is cleared and no replacement is built.
                if (Model.Leave)
                {
                    await CarouselContainer.ClearChildren(true).ConfigureAwait(false);
                    return;
                }

                // Polls once per animation frame with no limit, so building waits until the page
                // is actually on screen.
                while (!IsVisibleOnScreen())
                    await Task.Delay(Animation.OneFrame).ConfigureAwait(false);

                Slides = new LessonCarousel();
                await CarouselContainer.Add(Slides, awaitNative: true).ConfigureAwait(false);

                // The continuation runs detached through RunInParallel, so ResetSlides finishes as
                // soon as the carousel has been added.
                Task.Delay(100).ContinueWith(async _ =>
                {
                    // TakeWhile stops at the first unfinished conversation. With completed,
                    // completed, open, completed, the slide index advances twice and ends on the
                    // third slide.
                    foreach (var o in Model.Scope.Value.Conversations.TakeWhile(x => BasePage.User.ScenariosKnowledge.Completed(x)))
                    {
                        await Task.Delay(100);

                        // The celebration is awaited before the index moves, so it plays while the
                        // just-finished conversation is still showing.
                        if (o == Model.LastFinishedConversation.Value)
                            await CelebrateLottie.Show();

                        Slides.CurrentSlideIndex++;
                    }

                    // The guide is attached to the first Stack inside the first slide; if either
                    // one is missing, no guide is queued.
                    var slide = Slides.SlidesContainer.AllChildren.FirstOrDefault();
                    if (slide is null) return;

                    var stack = slide.FindDescendent<Stack>();
                    if (stack is null) return;

                    stack.EnqueueGuide(new VM.Components.Guide.Item { Key = "ContextLessons-FirstVisit", Text = "Learn how to ask questions, then answer them." });
                }).RunInParallel();
            });
        }

        public VM.Pages.ContextLessons Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ContextLessons>();

        public Stack CarouselContainer = new Stack();

        [Css.SourceCode("Views/Practice/A1/ContextLessons.zbl")]
        [EscapeGCop("Auto-generated")]
        public class LessonCarousel : FittedCarousel<Domain.Scenarios.Conversation, QuestionView>
        {
            readonly VM.Pages.ContextLessons Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ContextLessons>();

            protected override async System.Threading.Tasks.Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                // Each conversation in Model.Conversations becomes one QuestionView slide, with a
                // 15-unit gap between slides.
                SlideGap = 15;
                this.Bind(x => x.DataSource, () => Model.Conversations);
            }
        }

        [Css.SourceCode("Views/Practice/A1/ContextLessons.zbl")]
        [EscapeGCop("Auto-generated")]
        public class QuestionView : RecyclerCarouselSlide<Domain.Scenarios.Conversation>
        {
            readonly VM.Pages.ContextLessons Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ContextLessons>();
            readonly AnalyticsScope Navigation;

            protected override async System.Threading.Tasks.Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                var __contentFrame1 = Set<ContentFrame>(new ContentFrame(), x =>
                {
                    x.Style.Padding(0);
                });

                // The band colour is re-read from LessonNumberBg whenever Item changes: turquoise
                // when the lesson is done and violet otherwise.
                var __spacer1 = new Spacer { Sm = true }.Bind(a => a.BackgroundColor, () => Item, x => LessonNumberBg);

                var __regular1 = new Regular
                {
                    TextAlignment = Alignment.Center
                }.Bind(a => a.Text, () => Item, x => LessonNumber);

                var __regular1_1 = __regular1.Bind(a => a.TextColor, () => SolveRioColors.White);

                var __spacer2 = new Spacer();

                var __vGap1 = new VGap { Xl = true };

                var __bigTitle1 = new BigTitle().Bind(a => a.Text, () => Item, x => x.Question);

                var __vGap2 = new VGap();

                // The translation block is hidden for English speakers, and also when no native
                // language is set, because UserLanguage then falls back to English.
                var __stack1 = new Stack { Ignored = UserLanguage == Language.English };

                TranslateQuestion.Id = "TranslateQuestion";
                TranslateQuestion.TextAlignment = Alignment.Center;
                // GetTranslation may return a placeholder first; the real text is written straight
                // into this label later by a background task.
                TranslateQuestion.Bind(a => a.Text, () => Item, x => GetTranslation());

                var __vGap3 = new VGap();

                var __vGap4 = new VGap { Xl = true };

                // The Skip/Start row and the check-mark block below it are shown alternately: the
                // row only while the lesson is unfinished, the block only once it is done.
                var __row1 = new Row().Bind(a => a.Ignored, () => Item, x => IsDone);

                var __hGap1 = new HGap();

                var __grayButton1 = Set<GrayButton>(new GrayButton { Translate = true, Text = "Skip" }
                    .On(x => x.Tapped, TapSkip),
                    x =>
                    {
                        x.Style.Width = 90;
                    });

                var __hGap2 = new HGap { Xs = true };

                var __primaryButton1 = new PrimaryButton { Translate = true, Text = "Start" }
                    .On(x => x.Tapped, TapStart);

                var __hGap3 = new HGap();

                var __stack2 = new Stack().Bind(a => a.Ignored, () => Item, x => !IsDone);

                var __bigTitle2 = new BigTitle { Text = "✓", Xxxl = true }.Bind(a => a.TextColor, () => SolveRioColors.Turquoise);

                var __center1 = new Center();

                // Repeat reuses TapStart, so a finished lesson relaunches the same conversation
                // challenge.
                var __grayButton1_1 = new GrayButton { Translate = true, Text = "Repeat" }.On(x => x.Tapped, TapStart);

                await __center1.Add(__grayButton1_1);

                await __stack1.AddRange(TranslateQuestion, __vGap3);

                await __row1.AddRange(__hGap1, __grayButton1, __hGap2, __primaryButton1, __hGap3);

                await __stack2.AddRange(__bigTitle2, __center1);

                await __spacer1.Add(__regular1_1);

                await __spacer2.AddRange(__vGap1, __bigTitle1, __vGap2, __stack1, __vGap4, __row1, __stack2);

                await __contentFrame1.AddRange(__spacer1, __spacer2);

                await Add(__contentFrame1);
            }

            public Regular TranslateQuestion = new Regular();
            
            static Domain.Scenarios.Knowledge Knowledge => UserSession.Current.ScenariosKnowledge;
            static Language UserLanguage => UserSession.Current.NativeLanguage ?? Language.English;

            bool IsDone => Knowledge.Completed(Item.Value);
            Color LessonNumberBg => IsDone ? SolveRioColors.Turquoise.Value : SolveRioColors.Violet.Value;

            Task TapStart()
            {
                Analytics.Record(Navigation, "section_start");

                return VM.Pages.ConversationChallenge.Launch(Item);
            }

            /// <summary>
            /// Uses a 1-based position, so the first of five conversations shows "Lesson 1/5".
            /// </summary>
            string LessonNumber => $"Lesson {1 + Model.Conversations.IndexOf(Item.Value)}/{Model.TotalLessons()}";

            string GetTranslation()
            {
                // A fresh translation is requested when none is cached or when the model flags a
                // language change. The result is stored on the conversation and set on the label,
                // so a null result leaves the placeholder in place.
                if (Item.Value.Translation.IsEmpty() || Model.LanguageChanged.Value)
                    Task.Run(async () =>
                    {
                        var translatedText = await UserLanguage.Translate(Item.Value.Question);

                        if (translatedText is not null)
                            Item.Value.Translation = TranslateQuestion.Text = translatedText;
                    }).RunInParallel();

                return Item.Value.Translation.Or("Translating...");
            }

            IEnumerable<Conversation.Answer> GetAnswers() => Item.Value.Answers.Take(3);

            async Task TapSkip()
            {
                Analytics.Record(Navigation, "section_skip");

                if (await Zebble.Dialogs.Current.Confirm("Already know it?",
                    "Do you already know this question and all of its answers?"))
                {
                    // Marks the conversation as done, then refreshes Item so the bindings
                    // re-evaluate: the row hides, the check mark appears and the band turns
                    // turquoise.
                    Knowledge.Done(Item);
                    Item.Refresh();

                    // The half-second pause lets the done state show before moving on. The dispose
                    // check prevents advancing a carousel whose slide has already been torn down.
                    await Task.Delay(500);

                    if (IsDisposing) return;
                    var carousel = this.FindParent<LessonCarousel>();
                    if (carousel != null)
                        carousel.CurrentSlideIndex++;
                }
            }
        }
    }
}
