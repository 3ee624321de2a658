/*
 * Shows one conversation step by step: the asker's question and its translation sit at the top,
 * and the answers appear one at a time in ResponseHolder. Every page instance reads the static
 * Conversation field, so it must be set before the page is built. Each ResponseView keeps its
 * answer hidden until "Show Response" is tapped. That tap also reveals the page's ContinueButton.
 * Continue then fades out the current response and shows the next answer, or ends the scenario
 * after the last one.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using static Domain.Scenarios;
using Olive;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using Zebble.Services.Css;
using Colors = Domain.SolveRioColors;

namespace UI.Pages
{
    [CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Practice/Scenarios/ConversationView.zbl")]
    internal class ConversationView : ScrollableNavBarPage, ITemplate<VM.Pages.ConversationView>
    {
        /// <summary>
        /// Static and shared by every instance; it is read during markup initialization, so it must
        /// be assigned before the page is created.
        /// </summary>
        public static Conversation Conversation;
        public VM.Pages.ConversationView Model = ViewModel.The<VM.Pages.ConversationView>();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            NavBar.Title = Conversation.Context.Name;
            Icon.Id = "Icon";
            Icon.Stretch = Stretch.Fit;
            Icon.Set(x =>
            {
                // A negative bottom margin pulls the question row up under the icon so they
                // overlap by 30 units.
                x.Style.Margin.Bottom = -30;
            });
            Row __row1;
            ImageView __imageView1;
            Zebble.Stack __stack1;
            Center __center1;
            // The question row keeps a 50-unit right margin, while each ResponseView keeps a
            // 50-unit left margin, so question and answers sit offset to opposite sides.
            __row1 = new Row().Bind(nameof(BackgroundColor), () => Colors.Frame)
                .Set(x => x.Style.Margin(left: 0, right: 50, top: 0, bottom: 20))
                .Set(x => x.Style.BorderRadius = 15);
            __imageView1 = new ImageView { Path = Conversation.Asker.ImageUrl(), Alignment = Alignment.Bottom }
                .Set(x => x.Height.MinLimit(170))
                .Set(x => x.Style.Height = Length.AutoStrategy.Content)
                .Set(x => x.Style.Width = 170);
            __stack1 = new Zebble.Stack().Set(x => x.Style.Padding(20));
            TranslateQuestion.Id = "TranslateQuestion";
            TranslateQuestion.TextAlignment = Alignment.Left;
            ResponseHolder.Id = "ResponseHolder";
            __center1 = new Center();
            ContinueButton.Id = "ContinueButton";
            ContinueButton.Text = "Continue";
            // Starts hidden; only ShowAnswerTapped in a ResponseView makes it visible again.
            ContinueButton.Ignored = true;
            ContinueButton.On(x => x.Tapped, Continue);

            await __stack1.AddRange(new View[]
            {
                new Bold { Text = Conversation.Question, Lg = true },
                new VGap(),
                TranslateQuestion,
                new VGap()
            });
            await __row1.AddRange(new View[] { __imageView1, __stack1 });
            await __center1.Add(ContinueButton);
            await Body.AddRange(new View[] { Icon, __row1, ResponseHolder, __center1 });
        }
        public ImageView Icon = new ImageView();
        public Light TranslateQuestion = new Light();
        public Stack ResponseHolder = new Stack();
        public PrimaryButton ContinueButton = new PrimaryButton();
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // The height follows the width at 65%, so a width of 200 gives a height of 130.
            Icon.Height.BindTo(Icon.Width, x => x * .65f);
            // First throws on an empty list, so Answers needs at least one entry.
            Icon.Path = Conversation.Answers.First().ImageUrl();
        }

        protected override async Task OnNavigationCompleted()
        {
            await base.OnNavigationCompleted();
            // The first answer is shown only after navigation ends, so its entry animation plays
            // on a visible page.
            await ShowNext(Conversation.Answers.First());
        }

        async Task ShowNext(Conversation.Answer answer)
        {
            Icon.Path = answer.ImageUrl();
            // Hidden for every new answer, so the user must reveal the response before moving on.
            await ContinueButton.IgnoredAsync();
            // The new response grows from scale 0 and opacity 0 to full size over 300 ms.
            await ResponseHolder.AddWithAnimation(
                new ResponseView { Answer = answer },
                300.Milliseconds(),
                x => x.Scale(0).Opacity(0),
                x => x.Scale(1).Opacity(1));
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            // With no native language the null-conditional yields a null task; OrCompleted turns
            // it into a completed task, so the text becomes null.
            TranslateQuestion.Text = await (UserSession.Current.NativeLanguage?.Translate(Conversation.Question))
                .OrCompleted(default(string));
        }

        async Task Continue()
        {
            // Takes the last ResponseView; the previous one is removed before the next is added,
            // so this is the one on screen.
            var current = ResponseHolder.Descendents<ResponseView>().Last();
            // The list is searched with !=. For answers [A, B, C] and current B, SkipWhile leaves
            // [B, C] and Skip(1) leaves [C], so next is C. If current is C, the result is null.
            var next = Conversation.Answers.SkipWhile(x => x != current.Answer).Skip(1).FirstOrDefault();

            if (next == null)
            {
                // The alert is awaited before launching the map, so navigation waits until the
                // dialog is dismissed.
                await Dialogs.Current.Alert(title: "Well done!", text: "All completed!");

                await VM.Pages.ScenariosMap.Launch();
            }
            else
            {
                // The current response is animated over 300 ms with linear easing, using opacity
                // and scale 0.
                var anim = Animation.Create(current, 300.Milliseconds(), easing: AnimationEasing.Linear,
                    start: x => x.Opacity(0).Scale(0));
                // The response is removed and the next answer shown only after the animation
                // completes.
                anim.OnCompleted(() => current.RemoveSelf().ContinueWith(x => ShowNext(next)));
                await current.Animate(anim);
            }
        }

        /// <summary>
        /// One answer bubble. Its Answer must be set before initialization, because the markup
        /// reads Answer.Text and Answer.Person.
        /// </summary>
        [EscapeGCop("Auto-generated")]
        [SourceCode("Views/Practice/Scenarios/ConversationView.zbl")]
        public class ResponseView : Row
        {
            public Conversation.Answer Answer;

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                this.Bind(nameof(BackgroundColor), () => Colors.Frame);
                Style.BorderRadius = 15;
                Style.Margin(20);
                Style.Margin.Left(50);
                Zebble.Stack __stack1;
                ImageView __imageView1;
                Center __center1;
                Bold __bold1;
                __stack1 = new Zebble.Stack().Set(x => x.Style.Padding(20));
                __center1 = new Center();
                ShowAnswerButton.Id = "ShowAnswerButton";
                ShowAnswerButton.Text = "Show Response";
                ShowAnswerButton.On(x => x.Tapped, ShowAnswerTapped);
                TheAnswer.Id = "TheAnswer";
                // The answer and its translation stay hidden until ShowAnswerTapped reveals them.
                TheAnswer.Ignored = true;
                __bold1 = new Bold { Text = Answer.Text, Lg = true }
                    .Bind("TextColor", () => Colors.Violet);
                TheAnswerTranslation.Id = "TheAnswerTranslation";
                TheAnswerTranslation.Ignored = true;
                TheAnswerTranslationText.Id = "TheAnswerTranslationText";
                // Holds the untranslated text until OnInitialized replaces it with the
                // translation.
                TheAnswerTranslationText.Text = Answer.Text;
                TheAnswerTranslationText.Bind("TextColor", () => Colors.Violet);
                __imageView1 = new ImageView { Path = Answer.Person.ImageUrl(), Alignment = Alignment.Bottom }
                    .Set(x => x.Height.MinLimit(170))
                    .Set(x => x.Style.Height = Length.AutoStrategy.Content)
                    .Set(x => x.Style.Width = 170);

                await __center1.Add(ShowAnswerButton);
                await TheAnswer.AddRange(new View[] { __bold1, new VGap() });
                await TheAnswerTranslation.AddRange(new View[] { TheAnswerTranslationText, new VGap() });
                await __stack1.AddRange(new View[] { __center1, TheAnswer, TheAnswerTranslation });
                await AddRange(new View[] { __stack1, __imageView1 });
            }

            public override async Task OnInitialized()
            {
                await base.OnInitialized();
                // Same null handling as the question: with no native language the text becomes
                // null.
                TheAnswerTranslationText.Text = await (UserSession.Current.NativeLanguage?.Translate(Answer.Text))
                    .OrCompleted(default(string));
            }

            public PrimaryButton ShowAnswerButton = new PrimaryButton();
            public Stack TheAnswer = new Stack();
            public Stack TheAnswerTranslation = new Stack();
            public Regular TheAnswerTranslationText = new Regular();

            async Task ShowAnswerTapped()
            {
                await ShowAnswerButton.IgnoredAsync();
                await TheAnswer.IgnoredAsync(false);
                await TheAnswerTranslation.IgnoredAsync(false);
                // The page's button is found by its Id; Single throws unless exactly one
                // descendant has the Id "ContinueButton".
                await Page.AllDescendents().Single(x => x.Id == "ContinueButton").IgnoredAsync(false);
            }
        }
    }
}
