/*
 * Builds a typing lesson card: the learner types the English for a translated prompt, and Verify
 * compares the cleaned input with the card text. A wrong answer highlights the field and replays
 * the audio after one second. It shows an encouraging alert on the first miss and the expected
 * text on later misses. When an answer-part card is dismissed, the answer is recorded in the
 * user's scenario knowledge and the next page depends on how complete the conversation and its
 * context are.
 */
using Domain;
using VM.Pages;

namespace UI.Modules
{
    class TypeCard : LessonCard<Domain.TypeCard>
    {
        bool FirstAttempt = true;
        SolveRioTextInput Input = new SolveRioTextInput { Placeholder = "Type in English...", Translate = true };
        Canvas WelldoneContainer = new Canvas();
        static Domain.Scenarios.Knowledge Knowledge => UserSession.Current.ScenariosKnowledge;
        readonly AnalyticsScope Navigation;
        protected override string Instruction => "Write it in English";
        protected override bool ShowSkip => true;

        protected override async Task AddComponents()
        {
            // The title is translated into the user's native language, and becomes empty when no
            // translation comes back.
            Title.Text = await UserSession.Current.NativeLanguage.TranslateOrNull(Title.Text) ?? string.Empty;
            await Add(Input);
            await Add(WelldoneContainer);
            Input.Focused.Changed += Focused_Changed;

            // Each time the card is shown or its page is revisited, the title is ignored for
            // English speakers and restored for everyone else.
            await WhenShownOrPageRevisited(async () =>
            {
                if (UserSession.Current.NativeLanguage == Language.English)
                    await Title.IgnoredAsync();
                else
                    await Title.IgnoredAsync(false);
            });
        }

        void Focused_Changed()
        {
            var scroller = FindParent<ScrollView>();

            if (!Input.Focused)
            {
                // Losing focus scrolls the surrounding view back to the top.
                scroller.ScrollTo(0f, null as float?);
                return;
            }

            if (Input.Text == "Type in English...")
                Input.Text("");

            // Except on Android, scrolling waits 50 ms, then brings the input into view with a 150
            // extra offset.
            if (Device.OS.Platform != DevicePlatform.Android)
                Task.Delay(50).ContinueWith(_ => scroller.ScrollToView(Input, animate: true, extraOffset: 150));
        }

        protected override async Task<bool> Verify()
        {
            if (Clean(Input.Text) == Clean(Card.Text))
            {
                Input.Text = Card.Text;

                if (UserSession.Current.AutoPronounce)
                    PlayAudio().GetAwaiter();

                return true;
            }

            await Input.Highlight();
            // The replay is scheduled one second later and not awaited, so Verify returns without
            // waiting.
            Task.Delay(1.Seconds()).ContinueWith(v => PlayAudio()).GetAwaiter();

            if (FirstAttempt)
            {
                FirstAttempt = false;
                // Alerts are not awaited, so the wrong-answer result returns at once.
                Dialogs.Current.Alert("Try again", "You didn't get it right.\n\nIt's OK. Try again.").GetAwaiter();
            }
            else
            {
                Dialogs.Current.Alert("Try again", "You should type the following:\n\n\"" + Card.Text + "\"").GetAwaiter();
            }

            return false;
        }

        protected override async Task Succeeded()
        {
            await ShowGoodJob(WelldoneContainer);
            await base.Succeeded();
        }

        internal override void Activate()
        {
            base.Activate();
            if (UserSession.Current.AutoPronounce)
                PlayAudio().GetAwaiter();
        }

        internal override async Task Dismiss()
        {
            await base.Dismiss();

            // An unfinished conversation goes to its answers page. If the conversation and its
            // context are both complete, the scenarios map opens; otherwise the context's lessons
            // open.
            if (Card.Part == Domain.LessonCardPart.Answer)
            {
                var answer = Card.Conversation.Answers.FirstOrDefault(v => v.Text == Card.Text);
                Knowledge.Done(answer);

                if (!Knowledge.Completed(Card.Conversation))
                {
                    Domain.Analytics.Record(Navigation, "section_finish");
                    await VM.Pages.ContextAnswers.Launch(Card.Conversation);
                }
                else if (Knowledge.Completed(Card.Conversation.Context))
                {
                    Domain.Analytics.Record(Navigation, "finish");
                    await ScenariosMap.Launch();
                }
                else
                {
                    Domain.Analytics.Record(Navigation, "finish");
                    await ContextLessons.Launch(Card.Conversation.Context, Card.Conversation);
                }

                await VM.Pages.FirstWordPopUp.TryLaunchFromLessons();
            }
            else await Zebble.Mvvm.ViewModel.Forward<WellDone>(PageTransition.SlideForward);
        }
    }
}
