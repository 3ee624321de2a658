/*
 * Shows whether the user knows a word and lets them change that answer. For an uncertain word it
 * shows a row with two answer buttons; for any other word it shows a status label and a continue
 * button. Setting Word fills Item, and Item's Changed event runs Reset to choose which row is
 * visible. Each tap updates the shared UserKnowledge, animates to the other row and, when the
 * current page implements IDecisionHostPage, passes the word on to that page. Answered is raised
 * only after a learn or knew answer.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace UI.Modules
{
    partial class WordKnowledgeStatus : Spacer
    {
        /// <summary>
        /// Null when the current page does not implement the interface; callers use ?. with
        /// OrCompleted, so taps still finish without a host.
        /// </summary>
        protected static VM.Pages.IDecisionHostPage Host => Zebble.Mvvm.ViewModel.Page as VM.Pages.IDecisionHostPage;

        /// <summary>
        /// Overrides that return false skip the host's ShouldLearnTapped call in LearnTapped.
        /// </summary>
        protected virtual bool LearnReactionNeeded => true;
        public Domain.Word Word { set => Item.Set(value); }

        static Domain.UserKnowledge Knowledge => Domain.UserSession.Knowledge;

        Bindable<bool> Known => Item.Get(Knowledge.CertainlyIncludes);
        Bindable<bool> IsLearnt => Item.Get(x => x.Learning().IsLearnt());
        /// <summary>
        /// A known and learnt word gives "Learning Completed ✓", a known word not yet learnt gives
        /// "Already Knew ▼", and an unknown word gives "Should Learn ▼".
        /// </summary>
        Bindable<string> KnowledgeDescription => Known.Get(x => x ? (IsLearnt ? "Learning Completed ✓" : "Already Knew ▼") : "Should Learn ▼");
        protected Bindable<string> ActionText => Known.Get(x => x ? "Continue" : "Learn Now");
        Bindable<Color> ExistingKnowledgeTextColor => Known.Get<Bindable<Color>>(x => x ? Domain.SolveRioColors.Turquoise : Domain.SolveRioColors.Violet);

        /// <summary>
        /// Each read builds a new Bindable from CompactMode.
        /// </summary>
        public virtual Bindable<bool> Compact => new Bindable<bool>(CompactMode);

        public Bindable<bool> Hide => Compact.Get(x => !x);

        /// <summary>
        /// 60% of the width in compact mode and 50% otherwise.
        /// </summary>
        public Length.PercentageLengthRequest StateWidth => (Compact.Get(x => x ? 60.Percent() : 50.Percent()));

        public Row CertainRow = new Row();
        public Stack UncertainStack = new Stack();

        public Light ExistingKnowledge = new Light();

        public Row ActionsRow = new Row();
        public PrimaryButton ShouldLearn = new PrimaryButton();
        public TertiaryButton AlreadyKnew = new TertiaryButton();

        public readonly Bindable<Domain.Word> Item = new Bindable<Domain.Word>();

        /// <summary>
        /// Runs Reset on every change of Item, so each assignment to Word redraws the rows.
        /// </summary>
        public WordKnowledgeStatus() => Item.Changed += Reset;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            CertainRow.Id = "CertainRow";
            CertainRow.Absolute = true;
            CertainRow.Set(x => x.Style.Width = 100.Percent());

            UncertainStack.Id = "UncertainStack";
            UncertainStack.AutoFlash = false;
            // Tapping the status lets the user reopen the decision (see UncertainTapped).
            UncertainStack.On(x => x.Tapped, UncertainTapped)
                .Set(x => x.Style.Width(StateWidth));

            var knowledgeLabel = new Light
            {
                Text = "Your knowledge:",
                TextAlignment = Alignment.Middle,
                Xs = true,
                Translate = true
            }
            .Bind("Ignored", () => Compact)
            .Set(x => x.Style.Margin.Bottom(3.75f));

            ExistingKnowledge.Id = "ExistingKnowledge";
            ExistingKnowledge.TextAlignment = Alignment.Middle;
            ExistingKnowledge.Xs = true;
            ExistingKnowledge.Translate = true;
            ExistingKnowledge
                .Bind("Text", () => KnowledgeDescription)
                .Bind("BackgroundColor", () => Domain.SolveRioColors.Shade2)
                .Set(x => x.Style.Padding(3))
                .Set(x => x.Style.BorderRadius = 5);

            var continueButton = new SolveRioButton { AutoFlash = false, Translate = true }
                .On(x => x.Tapped, ContinueTapped)
                .Bind("Visible", () => Hide)
                .Bind("BackgroundColor", () => Domain.SolveRioColors.Grape)
                .Bind("TextColor", () => Domain.SolveRioColors.White)
                .Bind("Text", () => ActionText)
                .Set(x => x.Style.Margin.Right(15));

            ActionsRow.Id = "ActionsRow";

            ShouldLearn.Id = "ShouldLearn";
            ShouldLearn.Text = "Should Learn";
            ShouldLearn.AutoFlash = false;
            ShouldLearn.Translate = true;
            ShouldLearn.On(x => x.Tapped, LearnTapped)
                .Set(x => x.Style.Margin.Right(15));

            AlreadyKnew.Id = "AlreadyKnew";
            AlreadyKnew.Text = "Already Knew";
            AlreadyKnew.AutoFlash = false;
            AlreadyKnew.Translate = true;
            AlreadyKnew.On(x => x.Tapped, KnewTapped);

            // The status stack sits beside the continue button in CertainRow, and both rows are
            // added to this view; Reset decides which row shows.
            await UncertainStack.AddRange(new View[] { knowledgeLabel, ExistingKnowledge });
            await CertainRow.AddRange(new View[] { UncertainStack, continueButton });
            await ActionsRow.AddRange(new View[] { ShouldLearn, AlreadyKnew });
            await AddRange(new View[] { CertainRow, ActionsRow });
        }

        protected void Reset()
        {
            var word = Item.Value;
            // With no word, both rows keep their current state.
            if (word == null) return;

            if (Knowledge.IsUncertain(word))
            {
                ActionsRow.Scale(1).Opacity(1).Visible();
                CertainRow.Scale(0).Opacity(0).Hide();
            }
            else
            {
                CertainRow.Scale(1).Opacity(1).Visible();
                ActionsRow.Scale(0).Opacity(0).Hide();
                // Refreshed so the description and colour reflect the latest knowledge.
                Known.Refresh();
                ApplyKnowledgeColor();
            }

            // The top margin is 0 in compact mode and 15 otherwise.
            UncertainStack.Style.Margin(top: Compact ? 0 : 15);
        }

        void ApplyKnowledgeColor() => Known.Get(x => ExistingKnowledge.TextColor(x ? Domain.SolveRioColors.Turquoise : Domain.SolveRioColors.Violet));

        void AnimateStatus(View current, View into)
        {
            Known.Refresh();
            ApplyKnowledgeColor();

            // The incoming row starts invisible and at zero scale so it can grow into view.
            into.Opacity(0).Scale(0).Visible();

            current.Animate(150.Milliseconds(), x => x.Opacity(0).Scale(0)).RunInParallel();
            // The outgoing row fades over 150 ms, and the incoming one starts after 100 ms and
            // runs for 200 ms. The two overlap for 50 ms, and the swap ends at about 300 ms.
            Task.Delay(100).ContinueWith(x => into.Animate(200.Milliseconds(), a => a.Opacity(1).Scale(1)).RunInParallel());
        }

        void UncertainTapped()
        {
            // A learnt word's status cannot be reopened.
            if (IsLearnt) return;
            Knowledge.MakeUncertain(Item);
            AnimateStatus(CertainRow, ActionsRow);
        }

        protected virtual async Task LearnTapped()
        {
            // The word goes into Progress only when AddToLearn returns true, but it is added to
            // Discovered in every case.
            if (Knowledge.AddToLearn(Item)) Domain.Recently.Progress.Add(Item);
            Domain.Recently.Discovered.Add(Item);
            AnimateStatus(ActionsRow, CertainRow);
            if (LearnReactionNeeded) await (Host?.ShouldLearnTapped(Item)).OrCompleted();
            await Answered.Raise();
        }

        /// <summary>
        /// "Learn Now" appears only when Known is false, so that case calls LearnNow and every
        /// other case calls Continue.
        /// </summary>
        protected virtual Task ContinueTapped() => ActionText.Value == "Learn Now" ? (Host?.LearnNow(Item)).OrCompleted() : (Host?.Continue(Item)).OrCompleted();

        protected virtual async Task KnewTapped()
        {
            // Mirrors LearnTapped, but does not add the word to Discovered and always calls the
            // host.
            if (Knowledge.AddToKnew(Item)) Domain.Recently.Progress.Add(Item);
            AnimateStatus(ActionsRow, CertainRow);
            await (Host?.AlreadyKnewTapped(Item)).OrCompleted();
            await Answered.Raise();
        }
    }
}
