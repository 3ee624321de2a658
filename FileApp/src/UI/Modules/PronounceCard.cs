/*
 * Builds a pronunciation lesson card: the learner hears the prompt, taps the microphone or the
 * transcript box to start speech recognition, and each recognised text is compared with the card
 * text. Results flow through Listening, which cleans both strings and, on a mismatch, asks the
 * nested ConflictResolver to accept digit, apostrophe or dollar variants. A match puts the exact
 * card text in the transcript, stops recognition and calls ButtonTapped, and Verify then checks
 * that exact text. IsListening is the flag that TapMicrophone, Listening, StopListening and Verify
 * share to know whether recognition is running.
 */
using Zebble.Device;

namespace UI.Modules
{
    class PronounceCard : LessonCard<Domain.PronounceCard>
    {
        /// <summary>
        /// AlreadySucceeded becomes true once Verify accepts, after which later matches no longer
        /// call ButtonTapped.
        /// </summary>
        bool IsListening, AlreadySucceeded;
        readonly PersonPlayPauseIcon AnswerPlayer;
        readonly ImageView QuestionPlayer;
        readonly Regular HeardWords;
        readonly ImageView Microphone;
        protected override bool ShowSkip => true;

        public PronounceCard(Domain.PronounceCard card) : base(card)
        {
            AnswerPlayer = new PersonPlayPauseIcon().Size(30);

            QuestionPlayer = new ImageView()
            .Path("Images/Icons/black/speaker.png")
            .Size(80)
            .Alignment(Alignment.Center);

            HeardWords = new Regular()
            .Border(width: 1, color: Domain.SolveRioColors.Grape)
            .Text("...").TextColor(Domain.SolveRioColors.Shade1)
            .Padding(all: 20)
            .Margin(left: 0, right: 30)
            .BackgroundColor(Domain.SolveRioColors.Frame)
            .Font(size: 18).NoAutoFlash();

            Microphone = new ImageView().Path("Images/Icons/black/microphone.png")
            .Height(80).Margin(top: 10, left: 60).Alignment(Alignment.Center)
            .Border(3, color: Domain.SolveRioColors.Transparent)
            .BorderRadius(20);

            // The answer player speaks the card text in the speaker's voice; it is only added for
            // the answer part of a lesson.
            AnswerPlayer.Text = Card.Text;
            AnswerPlayer.Person = Card.Speaker;
        }

        internal override void Activate()
        {
            base.Activate();
            PlayQuestion();
        }

        protected override string Instruction => "Practice pronunciation";

        /// <summary>
        /// Starts or stops the microphone wiggle through the stop-wiggling data flag. Listening
        /// resets the transcript to a violet placeholder. Stopping recolours it only if it still
        /// holds the placeholder, so a recognised phrase keeps its colour.
        /// </summary>
        void SetStatus(bool listening)
        {
            Microphone.TransformOrigin = "0.5 0.5";
            Microphone.Data["stop-wiggling"] = listening ? "false" : "true";
            if (listening) Microphone.Wiggle();

            IsListening = listening;

            if (listening)
                HeardWords.Text("...").TextColor(Domain.SolveRioColors.Violet);
            else
            {
                if (HeardWords.Text == "...")
                    HeardWords.Text("...").TextColor(Domain.SolveRioColors.Shade1);
            }
        }

        protected override async Task AddComponents()
        {
            // When online, skipping the question part stays disabled until OnQuestionFinished
            // enables it again.
            if (await Domain.Session.IsOnline() && Card.Part == Domain.LessonCardPart.Question)
                SkipButton.Enabled = false;

            var row = await this.AddBefore(Title, new Center());
            if (Card.Part == Domain.LessonCardPart.Question)
                await row.Add(QuestionPlayer.On(x => x.Tapped, PlayAudio));
            else
                await row.Add(AnswerPlayer);

            await Add(HeardWords.On(x => x.Tapped, TapMicrophone));
            await Add(Microphone.On(x => x.Tapped, TapMicrophone));

            // The check button starts dimmed; Listening raises it to full opacity as soon as
            // non-empty text is heard.
            Button.Opacity(0.3f);

        }

        protected override void OnQuestionFinished() => SkipButton.Enabled = true;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Add(new VGap().Xs());
        }

        /// <summary>
        /// Both the transcript and the microphone tap here, so either one toggles recognition on
        /// the UI thread.
        /// </summary>
        Task TapMicrophone() => Thread.UI.Run(() => IsListening ? StopListening() : StartListening());

        async Task StartListening()
        {
            bool allowed = await Device.Permission.Microphone.IsRequestGranted();
            if (allowed) allowed = await Device.Permission.SpeechRecognizer.IsRequestGranted();

            if (allowed)
            {
                IsListening = true;
                SetStatus(true);
                // Recognition errors are ignored, and every recognised text is delivered to
                // Listening.
                await Device.Speech.Recognizer.Start(Listening, "gb", OnError.Ignore);
            }
            else
            {
                await Dialogs.Current.Alert("Speech recognition access is denied.", "In your phone settings, please allow SolveRio access to your speech recognition.");
            }
        }

        void Listening(string text)
        {
            Button.Opacity(text.IsEmpty() ? 0.3f : 1);

            // Results that arrive while the microphone is hidden or after StopListening are
            // dropped.
            if (!Microphone.Visible)
                return;

            if (!IsListening)
                return;

            HeardWords.Text = text;

            var heard = Clean(HeardWords.Text);
            var target = Clean(Card.Text);

            if (heard != target)
            {
                // A mismatch is accepted only if the resolver explains every differing word;
                // otherwise the method waits for the next result.
                var resolver = new ConflictResolver(target, heard);

                if (!resolver.TryResolveConflicts())
                    return;
            }

            // The transcript is replaced with the exact card text so that the equality check in
            // Verify passes.
            HeardWords.Text = Card.Text;
            HeardWords.TextColor(Domain.SolveRioColors.Turquoise);
            // This callback is synchronous, so stopping and ButtonTapped are started without being
            // awaited.
            StopListening().GetAwaiter();
            if (!AlreadySucceeded)
                ButtonTapped().GetAwaiter();
        }

        Task StopListening()
        {
            IsListening = false;
            SetStatus(false);
            return Thread.UI.Run(() => Device.Speech.Recognizer.Stop(OnError.Ignore));
        }

        protected override async Task Succeeded()
        {
            if (!ShouldSkip)
                await ShowGoodJob(Microphone);

            await base.Succeeded();
        }

        class PersonPlayPauseIcon : DynamicPlayPauseIcon
        {
            public Domain.Scenarios.Person Person;
            protected override string GetCreateUrl() => SolveRio.UrlDiscovery.GetSpecificVoiceUrl(Text, Person.GetVoice(pitch: 0, rate: 0.8f));
        }

        /// <summary>
        /// Any running recognition is stopped first. The answer passes only when the transcript
        /// equals the card text exactly; otherwise the transcript is highlighted.
        /// </summary>
        protected override async Task<bool> Verify()
        {
            if (IsListening) await StopListening();

            if (HeardWords.Text == Card.Text)
                return AlreadySucceeded = true;

            await HeardWords.Highlight();

            return false;
        }

        /// <summary>
        /// Compares the two phrases as sets of lower-cased, space-split words, after trimming
        /// periods from both ends of each phrase, so word order and repeats are ignored.
        /// </summary>
        class ConflictResolver
        {
            List<char> TargetCharacters = new[] { '\'', '$' }.AsList();
            HashSet<string> CardWords;
            HashSet<string> HeardWords;
            List<string> HeardExtras;
            List<string> CardExtras;
            Dictionary<string, string> NumbersMap;

            public ConflictResolver(string cardText, string heardText)
            {
                CardWords = cardText.Trim('.').ToLower().Split(' ').AsHashSet();
                HeardWords = heardText.Trim('.').ToLower().Split(' ').AsHashSet();
                HeardExtras = new List<string>();
                CardExtras = new List<string>();
                NumbersMap = new Dictionary<string, string>()
                {
                    ["0"] = "zero",
                    ["1"] = "one",
                    ["2"] = "two",
                    ["3"] = "three",
                    ["4"] = "four",
                    ["5"] = "five",
                    ["6"] = "six",
                    ["7"] = "seven",
                    ["8"] = "eight",
                    ["9"] = "nine"
                };
            }

            /// <summary>
            /// Succeeds when the card word is a single digit whose spelled form was heard: for
            /// example, card "3" with heard "three" yields result "three".
            /// </summary>
            bool NumberingConflictsResolved(string cardItem, out string result)
            {
                result = NumbersMap.TryGet(cardItem);

                return NumbersMap.Keys.Contains(cardItem) && HeardExtras.Contains(NumbersMap[cardItem]);
            }

            /// <summary>
            /// Strips every targetChar from the card word. It succeeds only if the word contained
            /// that character and the stripped form was heard: for example, "don't" matches a heard
            /// "dont".
            /// </summary>
            bool CharacterBasedConflictsResolved(char targetChar, string cardItem, out string result)
            {
                result = null;
                var charDeductedItem = new string(cardItem.Where(c => c != targetChar).ToArray());

                if (cardItem.Lacks(targetChar) || HeardExtras.Lacks(charDeductedItem))
                    return false;
                else
                {
                    result = charDeductedItem;
                    return true;
                }
            }

            /// <summary>
            /// Builds the words found on only one side, collects each card word that a variant
            /// explains together with its heard form, removes them from both lists, and succeeds
            /// only when neither list has anything left.
            /// </summary>
            public bool TryResolveConflicts()
            {
                HeardExtras = HeardWords.Except(CardWords).ToList();
                CardExtras = CardWords.Except(HeardWords).ToList();

                var itemsToRemove = new HashSet<string>();

                CardExtras.ForEach(x =>
               {
                   if (NumberingConflictsResolved(x, out var resolvedVariation))
                       itemsToRemove.AddRange(new[] { x, resolvedVariation });

                   TargetCharacters.ForEach(y =>
                   {
                       if (CharacterBasedConflictsResolved(y, x, out var deductedItem))
                           itemsToRemove.AddRange(new[] { x, deductedItem, y == '$' ? "dollars" : null });
                   });
               });

                HeardExtras.Remove(itemsToRemove);
                CardExtras.Remove(itemsToRemove);

                return HeardExtras.None() && CardExtras.None();
            }
        }
    }
}
