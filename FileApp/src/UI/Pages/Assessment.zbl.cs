/*
 * Runs one onboarding vocabulary assessment step. The page shows a photo bound to the model's
 * image and a flow of word chips built from the current statement's text, with Skip and Continue
 * buttons in the footer. Load splits that text and replaces the container's children with
 * ReactiveWord views. It runs when navigation starts and again each time Model.Current changes.
 * Tapping a chip whose word belongs to the statement changes the user's knowledge of that word and
 * recolours the chip. Continue is refused, and pending chips bounce, until the current statement
 * reports Completed.
 */
using Domain;
using Olive;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Zebble;
using static Domain.Analytics;

namespace UI.Pages
{
	class Assessment : OnboardingPage<VM.Pages.Assessment>
	{
		static readonly AnalyticsScope NavigationScope = AnalyticsScope.OnboardingAssessmentScrenNavigation;
		static readonly AnalyticsScope OnboardingScope = AnalyticsScope.OnboardingStages;

		public ImageView Photo = new ImageView();

		public FlowLayout SentenceContainer = new FlowLayout();

		bool IsLoading, IsHelpShown;
		int ItemsCount, LoadedItems;

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			var helpButton = new SecondaryIconButton
			{
				Circle = true
			}.On(x => x.Tapped, action: ForceShowingHelp);

			var helpIcon = new Icon { Of = "question", Sm = true };

			Photo.Id = "Photo";
			Photo.Stretch = Stretch.Fill;
			Photo.Bind("Path", () => Model.ImageUrl)
				.Set(x => x.Style.BorderRadius = 8);

			SentenceContainer.Id = "SentenceContainer";
			SentenceContainer.Bind("BackgroundColor", () => SolveRioColors.Frame)
				.Set(x => x.Style.Margin.Top(15))
				.Set(x => x.Style.Padding(10))
				.Set(x => x.Style.BorderRadius = 8);

			var footerRow = new Row();

			var skipButton = new SecondaryButton
			{
				Text = "Skip",
				Translate = true
			}.On(v => v.Tapped, Model.TapSkip).Set(x => x.Style.Width = 80);

			var gap = new HGap();

			var continueButton = new PrimaryButton
			{
				Text = "Continue",
				Translate = true
			}.On(x => x.Tapped, TapContinue);

			await helpButton.Add(helpIcon);

			await footerRow.AddRange(skipButton, gap, continueButton);

			await NavBar.Right.Add(helpButton);

			await Content.AddRange(
				Photo,
				SentenceContainer);

			await Footer.Add(footerRow);
		}

		public override async Task OnBackTapped()
		{
			if (await Dialogs.Current.Confirm("Quit Assessment?", "Do you want to quit your vocabulary assessment?"))
				await Model.TapBack();
		}

		public override async Task OnInitialized()
		{
			await base.OnInitialized();

			if (Session.SmallDevice)
			{
				Photo.CenterHorizontally();
				Photo.Width.Set(200);
				Model.HidePageTitle.Set(true);
			}

			// Keeps the photo's height at 80% of its width; a 200-wide photo on a small device is
			// 160 high.
			Photo.Height.BindTo(Photo.Width, x => x * 0.8f);

			// Rebuilds the word chips whenever the view model moves to another statement; Dispose
			// removes this handler.
			Model.Current.Changed += LoadVoid;
		}

		/// <summary>
		/// Starts the load without awaiting it, because event handlers here return void.
		/// </summary>
		void LoadVoid() => Load().ConfigureAwait(false);

		public override void Dispose()
		{
			Model.Current.Changed -= LoadVoid;
			base.Dispose();
		}

		/// <summary>
		/// Each read increments LoadedItems, so every call counts one more shown chip; with
		/// ItemsCount 5, the fifth call returns true.
		/// </summary>
		bool AllItemsLoaded => ++LoadedItems >= ItemsCount;

		void ForceShowingHelp() => ShowHelp(force: true);

		public void ShowHelp(bool force = false)
		{
			if (!force)
			{
				// Because of short-circuiting, the counter advances only while help has not been
				// shown yet. The nav bar button skips the whole check.
				if (IsHelpShown || !AllItemsLoaded) return;
			}

			IsHelpShown = true;

			SentenceContainer.EnqueueGuide(new VM.Components.Guide.Item
			{
				Key = "Assessment-Test",
				Text = "Know a word? Tap it once. Should learn it? Tap twice.",
				Mandatory = true, HasAudio = true
			});
		}

		class ReactiveWord : Regular
		{
			Domain.Word Word;
			Assessment Container;

			/// <summary>
			/// A chip is pending when it has ApplyColor's third colouring: the word is neither
			/// certainly known nor lacking.
			/// </summary>
			public bool IsPending() => BackgroundColor == SolveRioColors.Text;

			public ReactiveWord(string text, Domain.VocabSizeAssessment.Statement statement, Assessment container)
			{
				Container = container;

				this.Text(text).Margin(horizontal: 7).Font(14).Padding(4)
					.Width(Length.AutoStrategy.Content).BorderRadius(5).NoAutoFlash();

				Word = Domain.Words.ByAnyForm(text);
				// A word that is found by form but is not one of the statement's words stays plain
				// text, with no colour or tap handler.
				if (statement.Words.Lacks(Word)) Word = null;

				if (Word == null) this.Padding(4, 2);
				else
				{
					this.Margin(left: 7);
					ApplyColor();
					Touched.Handle(Toggle);
				}
			}

			public override async Task OnInitializing()
			{
				await base.OnInitializing();
				// Each chip reports to ShowHelp once it is shown, and that feeds the
				// AllItemsLoaded count.
				WhenShown(() => Container.ShowHelp()).RunInParallel();
			}

			static Domain.UserKnowledge Knowledge => Domain.UserSession.Knowledge;

			void Toggle()
			{
				// A certainly known word moves to the to-learn list; any other word is marked as
				// known.
				if (Knowledge.CertainlyIncludes(Word)) Knowledge.AddToLearn(Word);
				else Knowledge.AddToKnew(Word);

				ApplyColor();

				Record(NavigationScope, "word tapped");
			}

			void ApplyColor()
			{
				if (Knowledge.CertainlyIncludes(Word))
				{
					BackgroundColor = SolveRioColors.HappyGreen.Value.WithAlpha(50);
					TextColor = SolveRioColors.Text;
				}

				else if (Knowledge.Lacks(Word))
				{
					BackgroundColor = SolveRioColors.Violet.Value.WithAlpha(50);
					TextColor = SolveRioColors.Text;
				}

				else
				{
					BackgroundColor = SolveRioColors.Text;
					TextColor = SolveRioColors.Shade1;
				}
			}
		}

		protected override async Task OnNavigationStarted()
		{
			await base.OnNavigationStarted();
			await Load();
			Record(OnboardingScope, "enter");
		}

		async Task Load()
		{
			// A call made while a load is running returns at once and is not queued.
			if (IsLoading) return;
			IsLoading = true;

			// The capture group keeps each space and punctuation mark as its own element, so these
			// become separate non-interactive chips.
			var newsLines = Regex.Split(Model.Current.Value.Text, "([ ;,.:?!'])").Trim();

			var items = newsLines.Select(x => new ReactiveWord(x, Model.Current, this)).ToArray();
			ItemsCount = items.Length;

			await SentenceContainer.SafeModifyDom(() => UIWorkBatch.Run(async () =>
			{
				await SentenceContainer.ClearChildren();
				await SentenceContainer.AddRange(items);
			}));

			IsLoading = false;
		}

		async Task TapContinue()
		{
			if (!Model.Current.Value.Completed())
			{
				SentenceContainer.Descendents<ReactiveWord>().Where(x => x.IsPending())
				.Do(x => x.PushBounce(0.1f));

				Record(NavigationScope, "step not complete");
				return;
			}

			Content.TransformOrigin = "0.5 0.5";
			// The fade-out is not awaited; the 500 ms delay below matches its length, so the model
			// advances only after the content is hidden, and then it fades back in.
			Content.Animate(500.Milliseconds(), x => x.Opacity(0).Scale(0.9f)).GetAwaiter();

			await Task.Delay(500.Milliseconds());

			await Model.TapContinue();

			Content.Animate(300.Milliseconds(), x => x.Opacity(1).Scale(1)).GetAwaiter();
		}
	}
}
