/*
 * Runs a card-sorting page for the words of the shared current batch. Each word is shown as a
 * stacked card, and the user pans or taps it into the "known" box or the "to learn" box. On render
 * the layout is bound and the batch is loaded, reusing card views by index. On revisit the cards
 * are rebuilt only if the global batch was replaced. Pan events pass through OnPanning, which
 * locks onto one card per gesture in PanningCard until OnPanFinished hands the release to that
 * card. End saves word statuses and then navigates based on batch type and completion.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using UI.Modules;
using UI.Templates;
using Zebble;

namespace UI.Pages
{
	public partial class SelfAssessment : NavbarPageEmpty
	{
		/// <summary>
		/// Card picked at the first pan event of a gesture; later events reuse it until
		/// OnPanFinished clears it.
		/// </summary>
		private AssessmentCard PanningCard;
		/// <summary>
		/// True while OnPanning runs; OnPanFinished polls it so the release is never handled in the
		/// middle of a pan update.
		/// </summary>
		private bool IsProcessingPan;
		/// <summary>
		/// Batch the cards were last built from; OnRevisiting compares it with Batch to decide
		/// whether to rebuild.
		/// </summary>
		private Domain.DiscoveryBatch LoadedBatch;

        /// <summary>
        /// Reads the static current batch on every access, so a batch replaced by LaunchDiscovery,
        /// LaunchWordList or LoadSession is seen at once.
        /// </summary>
        internal Domain.DiscoveryBatch Batch => Domain.DiscoveryBatch.Current;
		Domain.Word[] Words => Batch.Words;

		public AssessmentCard[] Cards => Body.AllChildren.OfType<AssessmentCard>().ToArray();
		public AssessmentCard[] CardsInCenter => Cards.Where(x => x.Position == Domain.CardPosition.Center).ToArray();
		/// <summary>
		/// Among center cards, the last in child order counts as the top of the stack; null when no
		/// card is in the center.
		/// </summary>
		public AssessmentCard CurrentCard => Cards?.LastOrDefault(x => x.Position == Domain.CardPosition.Center);
		/// <summary>
		/// Card under the current one: the last center card is dropped and the last remaining one
		/// is taken.
		/// </summary>
		public AssessmentCard NextCard => Cards?.Where(x => x.Position == Domain.CardPosition.Center).ExceptLast().LastOrDefault();

		public override async Task OnInitializing()
		{
			await base.OnInitializing();

			await WhenShownOrPageRevisited(OnPageDisplayed);
			await NowAndOnPageRevisiting(() => ContinueButton.Opacity(0).Visible(false));

			// An assessment batch records the onboarding step; a later non-assessment batch moves
			// the flags on to the range assessment stage.
			if (Batch is AssessmentBatch)
			{
				Analytics.Onboarding.Progress("3 asmt");
				Analytics.Onboarding.JustCompletedInitialAssessment = true;
			}
			else if (Analytics.Onboarding.JustCompletedInitialAssessment)
			{
				Analytics.Onboarding.JustCompletedInitialAssessment = false;
				Analytics.Onboarding.JustStartedRangeAssessment = true;
				Analytics.Onboarding.Progress("11 rng asmt");
			}

			Body.Panning.FullEvent += OnPanning;
			Body.PanFinished.Handle(OnPanFinished);
			RaiseGesturesOnUIThread();

			OnRevisiting.Handle(async () =>
			{
				// Rebuild if the global batch changed while away; otherwise, if every card has
				// left the center, move the last card back to the center.
				if (Batch != LoadedBatch) await LoadSession();
				else if (CurrentCard == null && Cards.Any()) Cards.Last().MoveToCenter();
			});

			await WhenShownOrPageRevisited(() =>
			{
				// If the top card's word already has a certain status in the user's knowledge,
				// that decision is applied to the card automatically.
				var lastCard = CurrentCard?.Word;
				if (lastCard.NotNull() && !Domain.UserSession.Knowledge.IsUncertain(lastCard))
					CurrentCard.OnPeekDecisionSelected(Domain.UserSession.Knowledge.Includes(lastCard) ? Domain.UserWordChoice.Knew : Domain.UserWordChoice.ToLearn);
			});

			if(Batch is AssessmentBatch)
			{
				UnknownBox.Text = "Unsure";
				KnownBox.Text = "I know it";
			}

			// Keeps Continue near the container's middle, e.g. height 400 gives Y = 170.
			ContinueButton.Y.BindTo(CardDisplayContainer.Height, x => (x / 2) - 30);

            KnownBoxWrapper.WithShadow(5, "#a3c5c9");
			UnknownBoxWrapper.WithShadow(5, "#a3c5c9");
			// Checked so that only one result handler is ever attached to PeekViewLearn.
			if(!PeekViewLearn.OnResult.IsHandled())
				PeekViewLearn.OnResult.Handle(res => CurrentCard?.OnPeekDecisionSelected(res));
		}

		async Task OnPageDisplayed()
		{
			// An empty batch leaves nothing to sort, so the account page is opened instead.
			if (Batch.Length() == 0) await MyAccount.Launch();
			else
			{
				SpeakerIcon.Set(CurrentCard?.Word);
				if (Batch is AssessmentBatch) await Guide.Show("Assessment-Decide", CurrentCard, "Do you know this word? Drag it up or down.");
				else await Guide.Show("Assessment-Cheat", CurrentCard, "Not sure if you know it?\nTap for a quick look.");
			}
		}

		public override async Task OnRendered()
		{
			await base.OnRendered();
			await ArrangeUI();
			await LoadSession();
		}

		async Task ArrangeUI()
		{
			CardDisplayContainer.Y.BindTo(UnknownBox.Height);
			// Container fills the scroller height left between the two boxes, minus 30; e.g. 600
			// with boxes of 80 and 70 gives 420.
			CardDisplayContainer.Height.BindTo(UnknownBox.Height, KnownBox.Height, (y, z) => Page.As<Zebble.NavBarPage>().BodyScrollerWrapper.ActualHeight - (y + z) - 30);
		}

		async Task LoadSession()
		{
			await Batch.Load();
			// An empty load replaces the global batch with a fresh ideal-range discovery batch;
			// Batch then reads the new one.
			if (Words.None())
			{
				Domain.DiscoveryBatch.Current = new Domain.DiscoveryBatch(Domain.WordRangeKnowledge.Ideal);
				await Batch.Load();
			}

			// Recorded only after loading, so the revisit check matches the batch the cards come
			// from.
			LoadedBatch = Batch;

			Title = Batch.GetTitle();

			await UIWorkBatch.Run(CreateCards, false);
			CurrentCard?.Highlight(true);
			CurrentCard?.BringToFront();
		}

		internal void Proceed()
		{
			// CurrentCard is recomputed from card positions, so once the answered card leaves the
			// center this is the next one.
			var newCurrentCard = CurrentCard;
			// No card left in the center means every word is sorted, so Continue fades in.
			if (newCurrentCard == null)
			{
				ContinueButton.Opacity(0).Visible(true);
				ContinueButton.Animate(x => x.Opacity(1));
				return;
			}

			UpdateCounter();
			SpeakerIcon.Set(newCurrentCard.Word);
			newCurrentCard.BringToFront();
		}

		void UpdateCounter(int offset = 0)
		{
			var counter = CardsInCenter.Length + offset;
			// Small counts are hidden; e.g. 5 center cards with offset -1 show "4", while 3 cards
			// with offset -1 show nothing.
			RemainingCounter.Text = counter < 3 ? "" : counter.ToString();
		}

		/// <summary>
		/// Top card of a box: the highest ZIndex among cards holding that answer.
		/// </summary>
		internal AssessmentCard TopCard(Domain.UserWordChoice answer) => Cards.Where(x => x.Answer == answer).WithMax(x => x.ZIndex);

		enum PanFinishedAction { Middle, KnewBox, LearnBox }

		async Task CreateCards()
		{
			// Extra card views beyond the word count are removed first, e.g. 12 cards for 10 words
			// removes the last two. The rest are recycled by index.
			foreach (var card in Cards.Skip(Words.Length)) await card.RemoveSelf();

			var cards = Cards.ToArray();

			for (var i = 0; i < Words.Length; i++)
			{
				var card = cards.ElementAtOrDefault(i);
				if (card != null) card.Recycle(Words[i], i);
				else await Body.Add(card = new AssessmentCard(Words[i], i));
				card.MoveToCenter();
			}

			var last = Cards.LastOrDefault();
			if (last != null)
			{
				last.ReviveSisters(true);
				// Counter sits 50 above the bottom edge of the last card.
				RemainingCounter.Y(last.CalculateAbsoluteY() + last.ActualHeight - 50);
			}

			UpdateCounter();
		}

		void Save()
		{
			// Only words with a status are stored: Knew goes to the known list, and any other
			// status goes to the learn list.
			foreach (var word in Words.Where(x => x.Status.HasValue))
				if (word.Status == Domain.UserWordChoice.Knew) Domain.UserSession.Knowledge.AddToKnew(word);
				else Domain.UserSession.Knowledge.AddToLearn(word);

			if (Batch is AssessmentBatch && Batch.IsCompleted())
				Domain.User.Current.CompletedAssessment = true;

			Domain.Knowledge.Changed.Raise().RunInParallel();

			Domain.UserFile.SaveInBackground();
		}

		/// <summary>
		/// Either box sends the current card into the tapped box, using the same sister call as a
		/// centered pan.
		/// </summary>
		Task BoxTapped(TouchEventArgs args)
		{
			var card = CurrentCard;
			if (card != null)
			{
				card.ReviveSisters(false);
				card.MoveToBox((Box)args.View);
			}

			return Task.CompletedTask;
		}

		async Task GoBack()
		{
			if (Nav.CanGoBack()) await Nav.Back();
			else await MyAccount.Launch();
		}

		public async Task End()
		{
			// Nothing answered, so the page is left without saving.
			if (Batch.IsUntouched())
			{
				await GoBack();
				return;
			}

			Save();
			Practice.DataSourceVersion = null; // Force full refresh.

			if (Batch is AssessmentBatch) await OnAssessmentEnded();
			else await OnDiscoveryEnded();
		}

		async Task OnAssessmentEnded()
		{
			// A finished assessment shows a waiting overlay for one second before the results; an
			// unfinished one goes to the encouragement page.
			if (Batch.IsCompleted())
			{
				Domain.User.Current.CompletedAssessment = true;
				await Waiting.Show(useInk: true);
				await Task.Delay(1000);
				await Nav.Go<SelfAssessmentResult>();
			}
			else await Nav.Forward<DontGiveUpPage>(PageTransition.Fade);
		}

		async Task OnDiscoveryEnded()
		{
			if (Analytics.Onboarding.JustStartedRangeAssessment)
			{
				Analytics.Onboarding.Progress("12 rng asmt|");
				Analytics.Onboarding.JustStartedRangeAssessment = false;
			}

			if (Batch.IsCompleted())
			{
				// Word-list batches return to the caller even when complete.
				if (Batch.IsWordsListDiscovery) await GoBack();
				else await Nav.Go<WellDonePage>();
			}
			else await GoBack();
		}

		public static async Task LaunchDiscovery(Domain.WordRangeKnowledge range = null)
		{
			// Discovery requires the initial assessment; otherwise the intro is opened.
			if (!Domain.User.Current.CompletedAssessment)
				await Nav.Go<AssessmentIntro>();
			else
            {
				Domain.DiscoveryBatch.Current = new Domain.DiscoveryBatch(range ?? Domain.WordRangeKnowledge.Ideal);
				await Nav.Forward<SelfAssessment>();
			}
        }

		public static Task LaunchWordList(string title, Domain.Word[] words)
		{
			Domain.DiscoveryBatch.Current = new Domain.WordAssessmentBatch(title, words);
			Domain.DiscoveryBatch.Current.IsWordsListDiscovery = true;
			return Nav.Forward<SelfAssessment>();
		}

		void OnPanning(PannedEventArgs ev)
		{
			// Re-entrancy guard: pan events that arrive while one is being processed are dropped.
			if (IsProcessingPan) return;
			IsProcessingPan = true;
			try
			{
				// Only the first event of a gesture hit-tests ev.From; later events keep the same
				// card.
				var card = PanningCard ?? (PanningCard = DetectIntendedCardToPan(ev.From));
				if (card != null)
				{
					UpdateCounter(-1);
					card.OnPanning(ev);

					// A card still in the center revives its sisters; a card panned out is
					// highlighted, reported to the batch as moved to the top, and raised.
					if (card.Position == Domain.CardPosition.Center) card.ReviveSisters(false);
					else
					{
						card.Highlight(true);
						Batch.MovedToTop(card.Word);
						card.BringToFront();
					}
				}
			}
			finally
			{
				IsProcessingPan = false;
			}
		}

		AssessmentCard DetectIntendedCardToPan(Point point)
		{
			var x = point.X;
			var y = point.Y;
			// Candidates in order are the top Knew card, the top ToLearn card, then the current
			// card; the first whose bounds strictly contain the point wins.
			var all = new[] { TopCard(Domain.UserWordChoice.Knew), TopCard(Domain.UserWordChoice.ToLearn), CurrentCard }.ExceptNull();
			var intended = all.FirstOrDefault(c => c.ActualX < x && c.ActualRight > x && c.ActualY < y && c.ActualBottom > y);
			return intended;
		}

		async Task OnPanFinished(PannedEventArgs ev)
		{
			// Waits in 5 ms steps until OnPanning finishes, so the release follows the last pan
			// update.
			do
			{
				await Task.Delay(5);
			}
			while(IsProcessingPan);
			
			var panning = PanningCard;
			// Cleared before the release is handled so the next gesture hit-tests afresh.
			PanningCard = null;
			
			if (panning == null) return;

			global::Zebble.Thread.UI.Post(() => panning.OnPanFinished(ev));
		}

		protected override async Task AddBackOrMenu()
		{
			// Closing runs End, so it saves progress just like Continue.
			await NavBar.AddButton(Zebble.ButtonLocation.Left, new CloseButton(End));
			await NavBar.AddButton(Zebble.ButtonLocation.Right, new SpeakerIcon());
		}

		protected override bool ShowDailyProgress() => false;
	}
}
