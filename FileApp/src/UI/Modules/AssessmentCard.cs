/*
 * Drives one draggable word card in a self-assessment stack: the user pans it toward the known or
 * to-learn box, or taps it to peek, and the card stores the choice as the word's status. Panning
 * resizes the card as it moves, and on release GuessIntention picks the centre or a box from
 * velocity or distance. Moving into a box fans the same-answer siblings out as a fading stack,
 * while ReviveSisters re-lays the remaining centre cards as a shrinking, graying pile. Centre
 * coordinates are measured once per card and reused, and DoAnimate applies changes at once when
 * durations are zero, as SetTestMode makes them.
 */
namespace UI.Modules;

using Domain;
using UI.Pages;
using Zebble;

public class AssessmentCard : TextView
{
    const int CardsMargin = 12;
    const float CardsScaleStep = 0.15f;
    static Color Highlighted = (Color)"#fafafa";
    static Color Shadowed = new Color(210, 210, 210);
    /// <summary>
    /// Smallest scale a card reaches while dragged, and the base width factor for stacking cards
    /// inside a box.
    /// </summary>
    const float ScaleInBox = .45f;
    enum PanFinishedAction { Middle, KnewBox, LearnBox, Ignore }

    static TimeSpan AnimateToCenterDuration = 300.Milliseconds();
    static TimeSpan HighlightDuration = 400.Milliseconds();
    static TimeSpan DropInsideAlreadyKnewDuration = 600.Milliseconds();

    int Index;
    /// <summary>
    /// Vertical travel from the centred position to the known box wrapper, plus half a card height;
    /// set by MeasureCenter and used to shrink the card while panning.
    /// </summary>
    float DistanceToBox;

    const int MAX__EDGE = 50;
    float? TopCardX, TopCardY;
    /// <summary>
    /// Static, so all cards share it: the word last opened by Peek, used to drop a decision that
    /// arrives for a different card.
    /// </summary>
    static Word LastWordPicked;

    public static void SetTestMode()
    {
        // Zero durations make DoAnimate apply every change synchronously; being static, this
        // affects all cards.
        AnimateToCenterDuration = HighlightDuration = DropInsideAlreadyKnewDuration = TimeSpan.Zero;
    }

    public CardPosition Position => Answer != null ? CardPosition.Box : CardPosition.Center;

    /// <summary>
    /// Reads and writes go straight to the word, so a null status means the card counts as centred
    /// (see Position).
    /// </summary>
    public UserWordChoice? Answer { get => Word.Status; set => Word.SetStatus(value); }

    public float ProgressFontSize { get; set; }

    /// <summary>
    /// Other cards whose answer equals this one's, that is, the cards sharing its box or, when
    /// unanswered, the centre.
    /// </summary>
    IEnumerable<AssessmentCard> Siblings => Parent.Cards.Where(x => x.Answer == Answer).Except(this);
    public Word Word { get; set; }

    public AssessmentCard(Word word, int index)
    {
        Recycle(word, index);
        Absolute = true;
        AutoFlash = false;

        Tapped.Handle(Peek);
    }

    /// <summary>
    /// Rebinds the card to another word and resets colour, scale, opacity and stacking order; the
    /// cached centre coordinates are kept.
    /// </summary>
    public void Recycle(Word word, int index)
    {
        Index = index;
        Word = word;
        Text = Word.ToString();

        BackgroundColor = Shadowed;
        this.Scale(1).Opacity(1).ZIndex(Index);
    }

    public override string ToString() => Word?.Text;

    public void MoveToCenter(bool isUndoAction = false)
    {
        Answer = null;
        Opacity = 1;

        MeasureCenter();

        // On undo the card returns at full size, lined up with the second-to-last centre card, or
        // the measured centre if there is none; otherwise it sits 36 higher at about 0.55 scale,
        // the slot ReviveSisters gives the fourth card (12 × 3 up, 1 − 3 × 0.15).
        if (isUndoAction)
        {
            var currentCenteredCard = Parent.CardsInCenter.ElementAtOrDefault(Math.Max(0, Parent.CardsInCenter.Length - 2));
            this.BatchUpdate(v => v.Y(TopCardY.Value).X(currentCenteredCard?.ActualX ?? TopCardX.Value).Scale(1));
        }
        else
        {
            this.BatchUpdate(x => x.Y(TopCardY.Value - 36).X(TopCardX.Value).Scale(.54999995f));
        }
    }

    public void ReviveSisters(bool firstLoad = false)
    {
        if (Parent == null) return; // View deleted but code continues to run

        // Up to four centre cards taken from the end of the list; the first is skipped unless
        // loading, so after a card leaves the next ones move up.
        var cards = Parent.CardsInCenter.Reverse().Skip(firstLoad ? 0 : 1).Take(4).ToArray();

        var i = 0;
        foreach (var card in cards)
        {
            // Each deeper card goes 12 up, shrinks by 0.15 and darkens: for i = 2, Y is TopCardY −
            // 24, scale 0.7, gray 175 in dark mode or 225 otherwise.
            float? targetY = TopCardY - (CardsMargin * i);
            var scale = 1 - (i * CardsScaleStep);
            var grayScale = (byte)(255 - (i * (UIContext.IsDark() ? 40 : 15)));
            Color color = new Color(grayScale, grayScale, grayScale);

            void update(AssessmentCard v)
            {
                v.BatchUpdate(x =>
                    x.Y(targetY)
                     .X(TopCardX + .01f)
                     .Scale(scale)
                     .Background(color: color));
            }

            if (firstLoad || UIContext.IsTestMode()) update(card);
            else card.Animate(300.Milliseconds(), easing: AnimationEasing.EaseInOut, action: update);

            i++;
        }
    }

    void MeasureCenter()
    {
        // Computed only on first use, after layout, so later drags and returns share one centre.
        if (TopCardY != null)
            return;

        TopCardY = Parent.CardDisplayContainer.ActualY + (Parent.CardDisplayContainer.ActualHeight - ActualHeight) / 2;
        TopCardX = (Parent.ActualWidth - ActualWidth) / 2;

        DistanceToBox = Parent.KnownBoxWrapper.ActualY - TopCardY.Value + (ActualHeight / 2);
    }

    public new SelfAssessment Parent => Page as SelfAssessment;

    internal void OnPanning(PannedEventArgs ev)
    {
        MeasureCenter();

        // Moves by the delta between the event's points, keeping the card within 50 px
        // horizontally and 25 px vertically beyond the parent's edges.
        var xDiff = ev.To.X - ev.From.X;
        var yDiff = ev.To.Y - ev.From.Y;
        if (xDiff == 0 && yDiff == 0) return;

        var maxWidth = Parent.ActualWidth - ActualWidth + MAX__EDGE;
        var maxHeight = Parent.ActualHeight - ActualHeight - (MAX__EDGE / 2);

        var xPosition = (ActualX + xDiff).LimitWithin(-MAX__EDGE, maxWidth);
        var yPosition = (ActualY + yDiff).LimitWithin(-(MAX__EDGE / 2), maxHeight);

        // Scale falls with vertical distance from the centre: with DistanceToBox 400, a card 200
        // px away is at 0.5, and at 300 px the 0.25 result is floored at 0.45; if DistanceToBox is
        // not positive the card keeps scale 1.
        var ratio = 1f;
        if (DistanceToBox > 0)
        {
            ratio -= Math.Abs(yPosition - TopCardY.Value) / DistanceToBox;
        }

        this.BatchUpdate(v => v.X(xPosition).Y(yPosition).Scale(ratio.LimitMin(ScaleInBox)));
    }

    PanFinishedAction GuessIntention(Point velocity)
    {
        var dragHasVerlocity = Math.Abs(velocity.Y) > .2f;
        var dragTowardsBox = velocity.Y < 0;
        var draggedTowardsPositiveHeight = ActualY > TopCardY;

        // A flick faster than 0.2 decides by direction and side: upward from at or above the
        // centre goes to the learn box, downward from below goes to the known box, and a flick
        // back toward the centre returns there.
        if (dragHasVerlocity)
            return dragTowardsBox ? (draggedTowardsPositiveHeight ? PanFinishedAction.Middle : PanFinishedAction.LearnBox) : (draggedTowardsPositiveHeight ? PanFinishedAction.KnewBox : PanFinishedAction.Middle);

        // Without a flick, whichever is nearest to the card's top wins among the two box-wrapper
        // centres and the centred card's middle; ties fall to Middle.
        var learnBoxDistance = Math.Abs(ActualY - (Parent.UnknownBoxWrapper.ActualY + (Parent.UnknownBoxWrapper.ActualHeight / 2)));
        var knewBoxDistance = Math.Abs(ActualY - (Parent.KnownBoxWrapper.ActualY + (Parent.KnownBoxWrapper.ActualHeight / 2)));
        var middleCardDistance = Math.Abs(ActualY - (TopCardY.Value + (ActualHeight / 2)));

        if (learnBoxDistance < knewBoxDistance && learnBoxDistance < middleCardDistance) return PanFinishedAction.LearnBox;
        else if (knewBoxDistance < learnBoxDistance && knewBoxDistance < middleCardDistance) return PanFinishedAction.KnewBox;

        return PanFinishedAction.Middle;
    }

    internal void OnPanFinished(PannedEventArgs ev)
    {
        switch (GuessIntention(ev.Velocity))
        {
            case PanFinishedAction.Middle:
                AnimateToCenter();
                break;
            case PanFinishedAction.KnewBox:
                MoveToBox(Parent.KnownBox, false);
                break;
            // Covers LearnBox; GuessIntention returns no other value that reaches here.
            default:
                MoveToBox(Parent.UnknownBox, false);
                break;
        }
    }

    public void Highlight(bool animate = true)
    {
        if (animate)
        {
            // The animation's target change is the unanimated call, so the background moves to the
            // highlight colour over HighlightDuration.
            DoAnimate(HighlightDuration, () => Highlight(false), easing: AnimationEasing.EaseInOut);
        }
        else
        {
            this.Background(color: Highlighted);
        }
    }

    public void MoveToBox(Box box, bool reloadingSession = false)
    {
        // Any box other than the known box counts as to-learn.
        Answer = (box == Parent.KnownBox ? UserWordChoice.Knew : UserWordChoice.ToLearn);
        Word.SetStatus(Answer);
        BringToFront();

        // When restoring a session the card is placed at once without advancing the page.
        if (reloadingSession)
        {
            JustMoveIntoBox(box);
            return;           
        }

        Parent.Proceed();
        DoAnimate(DropInsideAlreadyKnewDuration, () => JustMoveIntoBox(box));
    }

    public void JustMoveIntoBox(Box box)
    {
        // Chooses the wrapper by box id and places the card at x −20, 30 below the wrapper's top,
        // at 0.44 scale.
        var wrapper = box.Id == "KnownBox" ? Parent.KnownBoxWrapper : Parent.UnknownBoxWrapper;
        this.BatchUpdate(v => v.X(-20).Y(wrapper.ActualY + 30).Scale(.44f));

        var opacities = new[] { .8f, .6f, .4f, .3f, 0f };
        var order = 0;

        var scales = new float[] { .3f, .25f, .20f, .10f, 0f };
        // Card width times 1.3 (0.45 plus the scale table's sum); the wrapper width left after
        // this, 100 px and its padding, divided by 5, is the gap between fanned cards.
        var scale = ActualWidth * (ScaleInBox + scales.Sum(v => v));
        var scaleFactor = (wrapper.ActualWidth - 100 - wrapper.Padding.Horizontal() - scale) / 5;
        var bottoms = new[] { 15, 25, 34, 37, 40 };

        var lastSister = this;

        // Up to five siblings, in index order, each placed from the previous card's right edge
        // less half the width lost to its scale, raised by the next bottoms entry and faded and
        // shrunk by the tables; any further siblings are left where they are.
        foreach (var sister in Siblings.OrderBy(v => v.Index).ToArray())
        {
            if (order >= opacities.Length) break;

            var x = lastSister.ActualRight - (ActualWidth * (1 - lastSister.ScaleX)) / 2;
            var newX = x + scaleFactor - ((1 - scales[order]) * ActualWidth / 2);
            var newY = ActualY - bottoms[order];
            var newOpacity = opacities[order];
            var newScale = scales[order];
            if (UIContext.IsTestMode()) BoxCardStack(sister);
            else sister.Animate(BoxCardStack);

            // BoxCardStack uses the table entries captured above, so a deferred animation is not
            // affected by this increment.
            order++;

            lastSister = sister;

            void BoxCardStack(AssessmentCard x)
            {
                x.X(newX).Y(newY).Opacity(newOpacity).Scale(newScale);
            }
        }
    }

    public void AnimateToCenter()
    {
        BringToFront();
        // Cleared at once rather than when the animation ends, so Position and Siblings already
        // treat the card as centred.
        Answer = null;
        DoAnimate(AnimateToCenterDuration, () =>
        {
            MoveToCenter(isUndoAction: true);
        });

        // The cards Parent now reports on top of each box are highlighted, since this card has
        // left its stack.
        Parent.Batch.MovedToTop(Word);
        Parent.TopCard(UserWordChoice.Knew)?.Highlight();
        Parent.TopCard(UserWordChoice.ToLearn)?.Highlight();
    }

    public void DoAnimate(TimeSpan duration, Action action, Action onCompleted = null, AnimationEasing easing = AnimationEasing.EaseOut)
    {
        // Zero duration runs the change and completion callback synchronously, so test-mode
        // callers see the final state on return.
        if (duration == TimeSpan.Zero)
        {
            action();
            onCompleted?.Invoke();
            return;
        }

        var animation = Animation.Create(this, duration, x => action())
            .Easing(easing)
            .OnCompleted(() =>
            {
                onCompleted?.Invoke();
                return Task.CompletedTask;
            });

        // Started without being awaited, so the caller continues while the animation plays.
        this.Animate(animation).RunInParallel();
    }

    public async Task Peek()
    {
        if (Parent == null) return;
        // Only the current centre card responds to taps.
        if (this != Parent.CurrentCard) return;

        // During an AssessmentBatch a tap shows an instruction instead of the peek view.
        if (DiscoveryBatch.Current is AssessmentBatch)
        {
            await Alert.Show("This is how it works", "Drag the card up or down.\n\nTranslations and examples will be shown later.");
            return;
        }

        LastWordPicked = Word;
        var decision = await PeekViewLearn.ShowAndWait(Word);
        await OnPeekDecisionSelected(decision);
    }

    public Task OnPeekDecisionSelected(UserWordChoice? decision)
    {
        if (decision == null || IsDisposing || Parent == null)
            return Task.CompletedTask;

        // Drops the decision if another card has been peeked since this dialog opened.
        if (LastWordPicked != Word)
            return Task.CompletedTask;

        // Re-lays the remaining centre cards before this one moves; any non-null choice other than
        // Knew goes to the unknown box.
        ReviveSisters();
        if (decision == UserWordChoice.Knew)
            MoveToBox(Parent.KnownBox);
        else MoveToBox(Parent.UnknownBox);

        return Task.CompletedTask;
    }
}
