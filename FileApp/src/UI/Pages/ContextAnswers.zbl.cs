/*
 * Shows a banner for the current question and, below it, a carousel of its answers as slides. Each
 * slide shows a number badge, the answer text and a translation, plus Learn and Skip buttons or a
 * done mark with a Repeat button. The carousel is torn down and rebuilt whenever the view model's
 * Leave value changes. After each rebuild it steps forward past the answers that are already
 * completed. All nested views read the same view model instance through ViewModel.The.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Domain;
using static Domain.Scenarios;

using Olive;

using UI.Controls;
using UI.Modules;

using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using Zebble.Plugin;
using Zebble.Services.Css;

namespace UI.Pages
{
	[CacheView, EscapeGCop("Auto-generated")]
	[SourceCode("Views/Practice/A1/ContextAnswers.zbl")]
	class ContextAnswers : ScrollablePage, Zebble.ITemplate<VM.Pages.ContextAnswers>
	{
		public new VM.Pages.ContextAnswers Model = ViewModel.The<VM.Pages.ContextAnswers>();
		public Stack CarouselContainer = new Stack();
		private Language LastTranslationLanguage;
		/// <summary>
		/// Holds the carousel from the latest reset; each reset that is not leaving replaces it
		/// with a new instance.
		/// </summary>
		FittedCarousel<Conversation.Answer, AnswerView> Slides;

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			var ContextBanner = new TypedContextBanner<VM.Pages.ContextAnswers>().Bind("Context", () => Model.Question, d => d.Context)
					 .Bind("Title", () => Model.Question, d => d.Question)
					 .Bind("Subtitle", () => Model.Question, d => d.Translation)
					 .Bind("Person", () => Model.Question, d => d.Asker);
			var Gap0 = new VGap { };

			CarouselContainer.Id = "CarouselContainer";

			await Body.AddRange(
				ContextBanner,
				Gap0,
				CarouselContainer);
		}

		public override async Task OnInitializing()
		{
			await base.OnInitializing();
			// Subscribing before the first call means later Leave changes rebuild the carousel,
			// and the immediate call builds the first one; Dispose unsubscribes so a disposed page
			// stops reacting.
			Model.Leave.Changed += ResetState;
			ResetState();
		}

		public override void Dispose()
		{
			Model.Leave.Changed -= ResetState;
			base.Dispose();
		}

		void ResetState() => UIWorkBatch.RunSync(async () =>
		{
			if (Model.Leave)
			{
				// When leaving, only the container's children are removed, so the next reset adds
				// its carousel to the container still on the page.
				await CarouselContainer.ClearChildren().ConfigureAwait(false);
				return;
			}

			// Polls once per animation frame until the page is on screen, so the carousel is only
			// built and measured once it is visible.
			while (!IsVisibleOnScreen())
				await Task.Delay(Animation.OneFrame).ConfigureAwait(false);

			Slides = new AnswerCarousel();
			await CarouselContainer.Add(Slides).ConfigureAwait(false);

			// Advances one slide per leading completed answer and stops at the first incomplete
			// one, pausing 200 ms between steps. For example, answers marked done, done, not done,
			// done give two steps, which land on the third answer.
			Task.Delay(100).ContinueWith(async _ =>
			{
				foreach (var item in Model.Answers.Value.TakeWhile(x => BasePage.User.ScenariosKnowledge.Completed(x)))
				{
					Slides.CurrentSlideIndex++;
					await Task.Delay(200);
				}
			}).RunInParallel();
		});

		[EscapeGCop("Auto-generated")]
		[SourceCode("Views/Practice/A1/ContextAnswers.zbl")]
		public class AnswerCarousel : FittedCarousel<Conversation.Answer, AnswerView>
		{
			readonly new VM.Pages.ContextAnswers Model = ViewModel.The<VM.Pages.ContextAnswers>();

			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();

				SlideGap = 15;
				
				// Slides come from Model.Answers, so the carousel and the page's auto-advance loop
				// walk the same list.
				this.Bind(x => x.DataSource, () => Model.Answers)
				 .Margin(horizontal: 15);
			}
		}

		[EscapeGCop("Auto-generated")]
		[SourceCode("Views/Practice/A1/ContextAnswers.zbl")]
		public class AnswerView : RecyclerCarouselSlide<Conversation.Answer>
		{
			public Regular TranslateAnswer = new Regular();
			readonly VM.Pages.ContextAnswers Model = ViewModel.The<VM.Pages.ContextAnswers>();
			readonly AnalyticsScope Navigation;

			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();

				var ContentFrame1 = new ContentFrame();
				// The badge background turns turquoise once the answer is completed and is violet
				// otherwise, because it is bound to LessonNumberBg.
				var Background = new Spacer().Bind(x => x.BackgroundColor, () => Item, x => LessonNumberBg);
				var NumberText = new Regular { TextAlignment = Alignment.Right }.Bind(x => x.Text, () => Item, x => LessonNumber).Bind(x => x.TextColor, () => SolveRioColors.White);
				var Gap1 = new VGap { };
				var Heading = new BigTitle().Bind(x => x.Text, () => Item, x => x.Text);
				var Gap2 = new VGap { };
				TranslateAnswer.Id = "TranslateAnswer";
				// Set once when the slide is built: English speakers, including users with no
				// native language, never see the translation line.
				TranslateAnswer.Ignored = (UserLanguage == Language.English);
				TranslateAnswer.TextAlignment = Alignment.Right;

				TranslateAnswer.Bind(x => x.Text, () => Item, x => GetTranslation()).Bind(x => x.TextColor, () => SolveRioColors.Violet);

				var Gap3 = new VGap { };
				var ThisRow = new Row();
				// This group is hidden when the answer is done, and GivenAnswer is hidden when it
				// is not, so exactly one of the two shows.
				var EmptySpace = new HSpacer().Bind(x => x.Ignored, () => Item, x => IsDone);
				var Gap4 = new VGap { Xxl = true };
				var Button1 = new PrimaryButton { Text = "Learn", Translate = true }.On(x => x.Tapped, TapStart);
				var Gap5 = new VGap { Xs = true, };
				var Button2 = new GrayButton { Text = "Skip", Translate = true }.On(x => x.Tapped, TapSkip);
				var GivenAnswer = new Stack().Bind(x => x.Ignored, () => Item, x => IsDone == false);
				var AllDone = new BigTitle { Text = "✓", Xxxxl = true }.Bind(x => x.TextColor, () => SolveRioColors.Turquoise);
				var CenterHolder = new Center();
				// Repeat reuses TapStart, so replaying a finished answer launches the same
				// challenge as Learn.
				var RepeatPractice = new GrayButton { Text = "Repeat", Translate = true }.On(x => x.Tapped, TapStart).Set(c => c.Style.Width = Length.Auto);
				var AvatarImage = new ImageView
				{
					Alignment = Alignment.Left
				}.Bind(x => x.Path, () => (Item), x => x.Person.ImageUrl()).Set(x => x.Style.Height = 160).Set(x => x.Style.Width = 50.Percent());

				await CenterHolder.Add(RepeatPractice);

				await EmptySpace.AddRange(Gap4, Button1, Gap5, Button2);

				await GivenAnswer.AddRange(AllDone, CenterHolder);

				await Background.Add(NumberText);

				await ThisRow.AddRange(EmptySpace, GivenAnswer, AvatarImage);

				await ContentFrame1.AddRange(Background, Gap1, Heading, Gap2, TranslateAnswer, Gap3, ThisRow);

				await Add(ContentFrame1);
			}

			static Domain.Scenarios.Knowledge Knowledge => UserSession.Current.ScenariosKnowledge;
			public bool TranslationLanguageChanged { get; set; }

			/// <summary>
			/// The position comes from Model.Answers and the total from the answer's conversation,
			/// so the third of five answers reads "Answer 3/5".
			/// </summary>
			string LessonNumber => "Answer " + (1 + Model.Answers.IndexOf(Item.Value)) + "/" + Item.Value.Conversation.Answers.Length;

			bool IsDone => Knowledge.Completed(Item.Value);

			Color LessonNumberBg => IsDone ? SolveRioColors.Turquoise : SolveRioColors.Violet;

			static Language UserLanguage => UserSession.Current.NativeLanguage ?? Language.English;

			Task TapStart()
			{
				Analytics.Record(Navigation, "section_start");
				return VM.Pages.ConversationChallenge.Launch(Item.Value.Conversation, Item);
			}

			async Task TapSkip()
			{
				// Nothing changes unless the user confirms. Refresh makes the bindings that read
				// Item re-evaluate IsDone, so the badge colour and the visible button group
				// update.
				if (await Dialogs.Current.Confirm("Already know it?", "Do you already know this answer?"))
				{
					Knowledge.Done(Item);
					Item.Refresh();
					await Task.Delay(500);
					// The 500 ms pause lets the done state show before the slide moves on. The
					// disposal check and the null check stop the advance if the slide has left its
					// carousel.
					if (!IsDisposing)
					{
						var carousel = FindParent<AnswerCarousel>();
						if (carousel != null) carousel.CurrentSlideIndex++;
					}

					Analytics.Record(Navigation, "section_skip");
				}
			}

			string GetTranslation()
			{
				// A missing translation, or a language change, starts a background lookup and
				// returns at once. The stored translation, or "Translating...", is returned
				// straight away. A result that arrives later is written both to the answer and
				// directly to the label, and a null result leaves both unchanged.
				if (Item.Value.Translation.IsEmpty() || Model.LanguageChanged.Value)
					Task.Run(async () =>
					{
						var result = await UserLanguage.Translate(Item.Value.Text);
						if (result == null) return;
						Item.Value.Translation = TranslateAnswer.Text = result;
					}).RunInParallel();

				return Item.Value.Translation.Or("Translating...");
			}
		}
	}
}
