/*
 * A pop-up that shows one word with its rank, an offensive-word warning and a carousel of its
 * senses, and lets the user mark the word as to-learn or already known. Callers use ShowAndWait,
 * which stores a static TaskCompletionSource, puts the word into the shared static Word bindable
 * and opens the pop-up without waiting for it. The two option handlers and the close handler
 * complete that task with ToLearn, Knew or null, then hide the pop-up. Because this state is
 * static, a second ShowAndWait replaces Waiting, and only the latest caller's task is completed by
 * the handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Zebble.Plugin;
using Domain;

namespace UI.Pages
{
    [CacheView, EscapeGCop("Auto-generated")]
    public class PeekViewLearn : BaseModal
    {
        public TextView WordRank;
        public TextView Offensive;
        public RecyclerCarousel<WordSense, SlideTemplate> WordCarousel;
        public SpannableTextView ShouldLearn;
        public SpannableTextView AlreadyKnew;

        /// <summary>
        /// Whichever handler runs first sets the result. TrySetResult ignores later attempts, so a
        /// second tap after the result is set changes nothing.
        /// </summary>
        static TaskCompletionSource<UserWordChoice?> Waiting;
        /// <summary>
        /// When false, the buttons only report the choice and leave UserSession.Knowledge
        /// unchanged.
        /// </summary>
        static bool AutoSave;

        /// <summary>
        /// Shared by every instance and by SlideTemplate.GoExamples. Set and Refresh re-run the
        /// bindings that read it, such as the rank, the title and the button texts.
        /// </summary>
        protected static readonly Bindable<Word> Word = new Bindable<Word>();
        public static readonly AsyncEvent<UserWordChoice?> OnResult = new AsyncEvent<UserWordChoice?>(nameof(OnResult));

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            WordRank = new TextView { Id = "WordRank", Absolute = true }
                .Bind("Text", Word, x => x.GetPhoneticRank())
                .Set(x => x.Style.X = 20)//Instead of padding-left
                .Set(x => x.Style.Y = 40);//Instead of padding-top
            Offensive = new TextView { Id = nameof(Offensive), Text = "Warning: This word can be offensive!" };

            WordCarousel = new RecyclerCarousel<WordSense, SlideTemplate>
            {
                Id = nameof(WordCarousel),
                ShowBullets = false,
                ClipChildren = true
            };

            // AutoFlash is off and the tap handlers call PushBounce for feedback instead. The text
            // binding to Word lets Word.Refresh redraw the check mark.
            ShouldLearn = new SpannableTextView { Id = nameof(ShouldLearn), CssClass = "OptionButton", AutoFlash = false }.On(x => x.Touched, ShouldLearnTapped)
                .Bind("SpannableText", Word, LearnText);

            AlreadyKnew = new SpannableTextView { Id = nameof(AlreadyKnew), CssClass = "OptionButton", AutoFlash = false }.On(x => x.Touched, AlreadyKnewTapped)
                .Bind("SpannableText", Word, KnewText);

            await Header.Add(WordRank, absoluteParent: false);
            await Content.AddRange(Offensive, WordCarousel);
            await BottomButtons.AddRange(ShouldLearn, AlreadyKnew);
        }

        public static Task<UserWordChoice?> ShowAndWait(Word word, bool autoSave = true)
        {
            // Waiting is created before the pop-up opens, so the handlers always find the current
            // task.
            Waiting = new TaskCompletionSource<UserWordChoice?>();
            AutoSave = autoSave;
            // The word is set before ShowPopUp, so the bindings and OnInitialized read the new
            // word.
            Word.Set(word);
            Nav.ShowPopUp<PeekViewLearn>().RunInParallel();
            return Waiting.Task;
        }

        public static async Task ShowAndSetTheResult(Word word, bool autoSave = true)
        {
            var result = await ShowAndWait(word, autoSave);

            // OnResult is raised with null too, when the pop-up was closed without a choice.
            await OnResult.Raise(result);
        }

        public static void UpdateTranslations(string items)
        {
            // Searches the whole Root tree, not only this pop-up, and takes the first match.
            // Clearing the "current" class afterwards stops the same view from matching on the
            // next call.
            var translationVoteButton = Root.AllDescendents().OfType<TextView>().FirstOrDefault(v => v.Id == "TranslationVoteButton" && v.CssClass == "current");
            if (translationVoteButton != null)
            {
                translationVoteButton.Text = items;
                translationVoteButton.CssClass = string.Empty;
            }
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // The margins centre the pop-up. For example, a root width of 400 and a pop-up width
            // of 300 give a left margin of (400 - 300) / 2 = 50.
            Height.MinLimit = Root.ActualHeight * 0.7f;
            Margin.Left.BindTo(Width, Root.Width, (x, y) => (y - x) / 2);
            Margin.Top.BindTo(Height, Root.Height, (x, y) => (y - x) / 2);

            Title.Bind(Word, x => x.ToString());
        }

        /// <summary>
        /// If the word was ever learnt and the knowledge still lacks it, the text is "Learning"
        /// followed by a check mark.
        /// </summary>
        string LearnText(Word word) => (Learning.Of(word).IsEverLearnt() ? "Learning" : "To learn") + Check(UserSession.Knowledge.Lacks);

        string KnewText(Word word) => "Knew" + Check(UserSession.Knowledge.CertainlyIncludes);

        /// <summary>
        /// The condition is applied to Word.Value, not to the word passed to the binding. On
        /// Android the font size gets a "px" unit.
        /// </summary>
        string Check(Func<Word, bool> condition) => (" <font size=\"20" + System.GeneralExtensions.IfAndroid("px") + "\">✓</font>").OnlyWhen(condition(Word.Value));

        async Task ShouldLearnTapped()
        {
            ShouldLearn.PushBounce();
            if (AutoSave) UserSession.Knowledge.AddToLearn(Word);
            // Refresh re-runs LearnText and KnewText, so the check mark shows the updated
            // knowledge.
            Word.Refresh();

            // The result is set before the pop-up hides, so the awaiting caller gets the result.
            // The null check covers the case where no wait is pending.
            Waiting?.TrySetResult(UserWordChoice.ToLearn);
            await Nav.HidePopUp();
        }

        async Task AlreadyKnewTapped()
        {
            AlreadyKnew.PushBounce();
            if (AutoSave) UserSession.Knowledge.AddToKnew(Word);
            Word.Refresh();

            Waiting?.TrySetResult(UserWordChoice.Knew);
            await Nav.HidePopUp();
        }

        protected override async Task CloseTouched()
        {
            // Closing reports null, meaning no choice was made.
            Waiting?.TrySetResult(null);
            await Nav.HidePopUp();
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            WordCarousel.Height(Root.ActualHeight * 0.4);

            // This runs now and again whenever the page is revisited, so the warning, the close
            // button and the senses follow the current Word.
            await NowAndOnPageRevisiting(async () =>
            {
                await UIWorkBatch.Run(async () =>
                {
                    await Offensive.IgnoredAsync(Words.Offensive.Lacks(Word.Value.Text));
                    // When the knowledge is uncertain about the word, the close button is hidden
                    // and the user has to pick an option.
                    await Close.IgnoredAsync(UserSession.Knowledge.IsUncertain(Word));
                });

                // The senses are fetched with the cache bypassed and are not awaited. The
                // continuation moves back to the UI thread before it updates the carousel.
                Word.Value.SensesAndTranslation(useCache:false)
                          .ContinueWith(x => Thread.UI.Run(() => WordCarousel.UpdateDataSource(x.Result))).RunInParallel();

                SpeakerIcon.Set(Word);
            });
        }

        [EscapeGCop("Auto-generated")]
        public class SlideTemplate : RecyclerCarouselSlide<WordSense>
        {
            public TextView PhraseTextView;
            public TextView MeaningTextView;
            public TextView ExampleTextView;
            public TextView Translation;
            public TextView ExampleLink;

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                ClipChildren = false;
                var stack = new Stack { CssClass = "Slide" };
                var headerRow = new Row();
                var usageType = new TextView { CssClass = "usage-type" }.Bind("Text", Item, senes => senes.GetUsageType());
                var speaker = new SpeakerIcon();
                PhraseTextView = new TextView { Id = "PhraseTextView", CssClass = "phrase" }.Bind("Text", Item, sense => sense.GetPhrase());
                MeaningTextView = new TextView { Id = "MeaningTextView", CssClass = "meaning" }.Bind("Text", Item, GetDescription);
                ExampleTextView = new TextView { Id = "ExampleTextView", CssClass = "example" }.Bind("Text", Item, sense => sense.GetExample());

                var translationRow = new Row();
                Translation = new TextView { Id = "Translation" }.Bind("Text", Item, sense => sense.GetTranslation());
                ExampleLink = new TextView { Id = "ExampleLink", Text = "All examples >" }.On(x => x.Tapped, GoExamples);

                await headerRow.AddRange(usageType, speaker);
                await translationRow.AddRange(Translation, ExampleLink);
                await stack.AddRange(headerRow, PhraseTextView, MeaningTextView, ExampleTextView, translationRow);
                await Add(stack);
            }

            /// <summary>
            /// A TranslationWordSense gets a trailing newline after its definition.
            /// </summary>
            static string GetDescription(WordSense sense) => sense?.Definition + "\n".OnlyWhen(sense is TranslationWordSense);

            public override async Task OnInitialized()
            {
                await base.OnInitialized();
                // Slides are reused for other items, so visibility is recalculated on each Item
                // change. The direct call handles the item the slide already holds.
                Item.Changed += () => ItemChanged().RunInParallel();
                await ItemChanged();
                await WhenShown(() => this.WithShadow(5, "#a3c5c9"));
            }

            async Task ItemChanged()
            {
                // The example and phrase views are hidden when their text is empty.
                await ExampleTextView.IgnoredAsync(Item.Value.GetExample().LacksValue());
                await PhraseTextView.IgnoredAsync(Item.Value.GetPhrase().LacksValue());

                await ApplyCustomMeaningFont();
            }

            Task ApplyCustomMeaningFont()
            {
                // Without a native language, the current class is left as it is and styles are not
                // reapplied.
                if (User.Current.NativeLanguage == null) return Task.CompletedTask;

                // Only a Myanmar native language adds the zawgyi-font class. Any other language
                // resets the class to plain "meaning".
                if (User.Current.NativeLanguage.Name == "Myanmar") MeaningTextView.CssClass = "meaning zawgyi-font";
                else MeaningTextView.CssClass = "meaning";

                return MeaningTextView.ApplyStyles();
            }

            async Task GoExamples()
            {
                // The pop-up is hidden first, then a waiting indicator shows while the Definition
                // page opens for the outer Word in CheckExamples mode.
                await Nav.HidePopUp();
                await Zebble.Waiting.Show(true);
                await Definition.Launch(PeekViewLearn.Word.Value, WordViewMode.CheckExamples);
            }
        }
    }
}
