/*
 * Shows a progress circle on the nav bar, bound to Model.TodayProgress, and a card deck in the
 * body. The deck is rebuilt when knowledge-change events arrive and when on-screen card checks run
 * after the page is shown. The event is subscribed in OnInitializing and removed in Dispose.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using UI.Modules;
using Zebble;
using Zebble.Services.Css;

namespace UI.Pages
{
	[CacheView, EscapeGCop("Auto-generated"), SourceCode("Views/Learn/Learn.zbl")]
	partial class Learn : NavBarPage, Zebble.ITemplate<VM.Pages.Learn>
	{
		public VM.Pages.Learn Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Learn>();
		public LearnCardsDeck Deck = new LearnCardsDeck();
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			this.Set (x => x.Body.Bind(b => b.BackgroundColor, () => SolveRioColors.White.OrIfDark(SolveRioColors.Black)));
			this.NavBar.Title = "Learn";
			var progress =  new DailyProgress().Bind(x => x.FillPercentage, () => Model.TodayProgress).On(x => x.Tapped, Model.TapDailyProgress);
			Deck.Id = "Deck";
			await this.NavBar.Right.Add(progress);
			await this.Body.Add(Deck);
		}
		public override async Task OnInitializing()
		{
			await base.OnInitializing();
			UserKnowledge.KnowledgeChanged += OnKnowledgeChanged;
			// Fix wrongly captured empty deck on page load
			this.WhenShown(() =>
			{
				Task.Delay(6000).ContinueWith(async _ =>
				{
					// This returns when no NewCard exists (null != false is true) or when one is
					// on screen, so Recreate runs only when a NewCard is present but off screen.
					if (AllDescendants<NewCard>().FirstOrDefault()?.IsVisibleOnScreen() != false) return;
					Deck.Recreate();
				});
			})
			.RunInParallel();
			await base.WhenShownOrPageRevisited(() =>
			{
				// With no EmptyCard, the null falls back to false, so the deck is rebuilt only
				// while an empty card is visible.
				if (AllDescendants<UI.Modules.EmptyCard>().FirstOrDefault()?.IsVisibleOnScreen() ?? false)
					Deck.Recreate();
			});
		}
		void OnKnowledgeChanged(KnowledgeChangedReason reason, Word word)
		{
			RefreshCards(reason, word);
		}
		protected override Task OnNavigationStarted()
		{
			return Deck.OnNavigationStarted();
		}
		bool ShouldAvoidRefresh(KnowledgeChangedReason reason, Word word)
		{
			// A refresh happens only when all of these hold: a word is given, the reason is
			// RemovedSingle, Learn is not the current page, and the deck contains the word.
			return word == null || reason != KnowledgeChangedReason.RemovedSingle || (Nav.CurrentPage is Learn) || !Deck.Contains(word);
		}
		void RefreshCards(KnowledgeChangedReason reason, Word word)
		{
			if (ShouldAvoidRefresh(reason, word)) return;
			Deck.Recreate();
		}
		public override void Dispose()
		{
			// Detaching the handler stops the event from calling RefreshCards on this page after
			// disposal.
			UserKnowledge.KnowledgeChanged -= OnKnowledgeChanged;
			base.Dispose();
		}
		class DailyProgress : ProgressCircle
		{
			public DailyProgress()
			{
				this.Size(36).Set(x => x.StrokeWidth = 3);
			}
		}
	}
}
