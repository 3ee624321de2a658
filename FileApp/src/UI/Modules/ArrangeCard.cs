/*
 * Runs a sentence-ordering exercise: the card text is split into tokens, each word gets an empty
 * slot in a target flow while punctuation gets a prefilled fixed slot, and shuffled faded copies
 * of the words fill a source flow. The real draggable words are absolutely positioned and bound to
 * their faded copies until the learner taps or drags them into slots. A pan first picks the word
 * under the touch, then moves it and tracks the slot beneath it. The drop step places the word,
 * shifts occupied slots right to make room, or animates it back, and a fully correct order is
 * checked automatically.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI.Modules
{
    class ArrangeCard : LessonCard<Domain.ArrangeCard>
    {
        /// <summary>
        /// Draggable words in sentence order; only tokens other than ?, ! and . get a Shadow in the
        /// source flow.
        /// </summary>
        DraggableWord[] Parts;
        /// <summary>
        /// Word slots in sentence order; punctuation slots go into the target flow but not into
        /// this list, so they are never drop targets and never checked.
        /// </summary>
        System.Collections.Generic.List<Placeholder> Placeholders;
        FlowLayout TargetContainer;
        FlowLayout SourceContainer;

        /// <summary>
        /// Drag state shared by the tap, pan and drop handlers; Dropped resets CurrentlyDragging
        /// and Target to null when it finishes.
        /// </summary>
        DraggableWord CurrentlyDragging;
        Placeholder Target;
        /// <summary>
        /// Offset of the touch inside the grabbed word, so the word keeps its grip point instead of
        /// jumping its corner to the finger.
        /// </summary>
        Point DraggingPoint;
        /// <summary>
        /// Re-entry guard for Dragging; Dropped polls it so a drop never runs while a pan step is
        /// still moving the word.
        /// </summary>
        bool IsProcessingPan;

        public ArrangeCard(Domain.ArrangeCard card) : base(card)
        {
            Placeholders = new System.Collections.Generic.List<Placeholder>();

            TargetContainer = new FlowLayout().BackgroundColor(Domain.SolveRioColors.Frame)
                .Border(1, null, null, null, null, Domain.SolveRioColors.Violet)
                .Padding(5, 10, 10, 10)
                .Margin(0, 15);

            SourceContainer = new FlowLayout().BackgroundColor(Domain.SolveRioColors.Frame)
                .Padding(10)
                .Margin(10, 15);
        }

        protected override string Instruction
        {
            get
            {
                if (Card.Part == "question") return "Ask the question";
                else return "Sort the answer";
            }
        }

        /// <summary>
        /// Pads ?, ! and . with spaces so each becomes its own token, masking a.m and p.m first so
        /// their dots are not split off. For "Is it 5 p.m?" the masked text is "Is it 5 ##PM##
        /// ##QUESTION##", giving is, it, 5, p.m, ?.
        /// </summary>
        string[] GetTokens()
        {
            var result = Card.Text
                .Replace("?", " ##QUESTION## ")
                .Replace("a.m", " ##AM## ")
                .Replace("p.m", " ##PM## ")
                .Replace(".", " ##DOT## ")
                .Replace("!", " ##EXC## ")
                .Trim().KeepReplacing("  ", " ").Split(' ')
                .Select(x => x.Replace("##QUESTION##", "?").Replace("##DOT##", ".")
                .Replace("##EXC##", "!").Replace("##AM##", "a.m")
                .Replace("##PM##", "p.m")).ToArray();

            // Only the first token is lower-cased, so a sentence-start capital gives no hint;
            // WordView restores a lone i or i' to I.
            if (result.Any()) result[0] = result[0].ToLower();

            return result;
        }

        /// <summary>
        /// Slots are built before the shadows, so the target flow holds them in sentence order
        /// while the shadows go into the source flow shuffled.
        /// </summary>
        protected override async Task AddComponents()
        {
            this.AutoFlash = false;

            await Add(TargetContainer);

            await Add(SourceContainer);

            // Falls back to an empty title when no translation is returned.
            Title.Text = await UserSession.Current.NativeLanguage.TranslateOrNull(Title.Text) ?? string.Empty;

            Parts = GetTokens().Select(x => new DraggableWord(x).Absolute()).ToArray();

            await CreatePlaceholders();

            foreach (var part in Parts.Randomize())
            {
                // Punctuation stays fixed in its slot and gets no shadow, so it never appears in
                // the source flow.
                if (!part.Text.IsAnyOf("?", "!", "."))
                {
                    part.Shadow = new DraggableWord(part.Text).Opacity(.1f).Margin(10, 5);
                    await SourceContainer.Add(part.Shadow);
                }
            }

            // Keeps the target flow at least as tall as the filled source flow; when slots later
            // widen and wrap, the target grows, the source flow moves, and the words left there
            // must be rebound.
            TargetContainer.Height.MinLimit = SourceContainer.ActualHeight;

            TargetContainer.Height.Update();
            TargetContainer.Height.Changed.Handle(AdjustSourceContainer);

            await WhenShownOrPageRevisited(async () =>
            {
                if (UserSession.Current.NativeLanguage == Language.English)
                    await Title.IgnoredAsync();
                else await Title.IgnoredAsync(false);
            });
        }

        /// <summary>
        /// Rebinds each word still outside the slots to its shadow's card-relative position after
        /// the source flow has shifted; words in slots stay bound to their placeholder.
        /// </summary>
        void AdjustSourceContainer()
        {
            if (!IsShown) return;

            foreach (var part in Parts)
            {
                if (!part.InTargetContainer && part.Shadow != null)
                {
                    var newPosition = part.Shadow;
                    part.X.BindTo(newPosition.X, SourceContainer.X, (x, y) => GetSourcePosition(part).X);
                    part.Y.BindTo(newPosition.Y, SourceContainer.Y, (x, y) => GetSourcePosition(part).Y);
                }
            }
        }

        async Task CreatePlaceholders()
        {
            foreach (var part in Parts)
            {
                if (part.Text.IsAnyOf("?", "!", "."))
                    await TargetContainer.Add(new Placeholder(part.Text, part.Text));
                else
                    Placeholders.Add(await TargetContainer.Add(new Placeholder(part.Text, "")));
            }
        }

        /// <summary>
        /// The button starts dimmed until every slot is taken. Each shadowed word takes its
        /// shadow's size and follows its shadow's card-relative position, recomputed whenever the
        /// shadow or the source flow moves.
        /// </summary>
        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            Button.Opacity = .3f;

            foreach (var part in Parts.Where(x => x.Shadow != null))
            {
                var newPosition = part.Shadow;

                part.Width.BindTo(newPosition.Width);
                part.Height.BindTo(newPosition.Height);

                part.X.BindTo(newPosition.X, SourceContainer.X, (x, y) => GetSourcePosition(part).X);
                part.Y.BindTo(newPosition.Y, SourceContainer.Y, (x, y) => GetSourcePosition(part).Y);
            }

            Tapped.Handle(BodyTapped);
            Panning.Handle(Dragging);
            PanFinished.Handle(Dropped);
        }

        /// <summary>
        /// After half a second, adds three ignored empty words followed by every shadowed word to
        /// the card; punctuation parts are never added.
        /// </summary>
        internal override async void Activate()
        {
            base.Activate();
            await Task.Delay(500).ContinueWith(async a =>
            {
                await Enumerable.Range(0, 3).Select(_ => new DraggableWord(string.Empty).Ignored()).Concat(Parts.Where(x => x.Shadow != null)).Do(async x => await Add(x, true));
            });
        }

        /// <summary>
        /// Scrolling is disabled when the enclosing scroll view's content fits within its visible
        /// height.
        /// </summary>
        protected override bool DisableScrolling => FindParent<ScrollView>().Get(x => x?.CalculateContentSize().Height <= x?.ActualHeight);

        /// <summary>
        /// Returns the shadow's position relative to this card, falling back to the word itself and
        /// then to the card, which gives (0, 0).
        /// </summary>
        Point GetSourcePosition(DraggableWord word)
        {
            var source = ((View)word?.Shadow ?? (View)word ?? this);
            return new Point(source.CalculateAbsoluteX() - CalculateAbsoluteX(), source.CalculateAbsoluteY() - CalculateAbsoluteY());
        }

        /// <summary>
        /// Returns the first non-ignored view whose bounds strictly contain the point; if none
        /// does, it retries once 20 units higher, so a touch at (40, 70) is retried at (40, 50).
        /// </summary>
        T Pick<T>(System.Collections.Generic.IEnumerable<T> list, Point point, bool tryUp = true) where T : View
        {
            list = list.Except(x => x.Ignored);

            var result = list.Where(x => x.ActualX < point.X && x.ActualY < point.Y).Where(x => (x.ActualX + x.ActualWidth) > point.X).Where(x => (x.ActualY + x.ActualHeight) > point.Y).FirstOrDefault();

            if (result == null && tryUp) return Pick(list, new Point(point.X, point.Y - 20), tryUp: false);

            return result;
        }

        async Task BodyTapped(TouchEventArgs args)
        {
            // Tapping a word sends it to the first empty slot by setting the drag state and
            // reusing Dropped; nothing happens when every slot is full.
            var word = Pick(Parts, args.Point);
            if (word == null) return;

            var placeholder = Placeholders.FirstOrDefault(x => x.Content == null);
            if (placeholder == null) return;

            CurrentlyDragging = word;
            Target = placeholder;

            await Dropped();
        }

        void Dragging(PannedEventArgs args)
        {
            if (IsProcessingPan) return;

            IsProcessingPan = true;
            try
            {
                // The first pan step picks the word under the start point, and later steps move
                // it.
                if (CurrentlyDragging == null) DetectDraggingWord(args.From);
                else DragWord(args.To);
            }
            finally
            {
                IsProcessingPan = false;
            }
        }

        void DetectDraggingWord(Point point)
        {
            // Clears the previous target; if no word is under the point, CurrentlyDragging stays
            // null and the next pan step tries detection again.
            Target = null;

            CurrentlyDragging = Pick(Parts, point);
            if (CurrentlyDragging != null)
                DraggingPoint = new Point(point.X - CurrentlyDragging.ActualX, point.Y - CurrentlyDragging.ActualY);
        }

        void DragWord(Point to)
        {
            var destination = new Point(to.X - DraggingPoint.X, to.Y - DraggingPoint.Y);
            CurrentlyDragging.BatchUpdate(x => x.X(destination.X).Y(destination.Y));

            // Placeholders sit inside TargetContainer, so the touch is shifted into that
            // container's coordinates before hit testing.
            to = new Point(to.X - TargetContainer.ActualX, to.Y - TargetContainer.ActualY);
            Target = Pick(Placeholders.ToArray(), to);
        }

        /// <summary>
        /// Sends the word back to its shadow and empties any slot holding it; the button dims
        /// because word and slot counts match, so at least one slot is now free.
        /// </summary>
        void CancelDrag()
        {
            Button.Opacity = .3f;

            Placeholders.Where(x => x.Content == CurrentlyDragging).Do(v => v.Content = null);

            var origin = GetSourcePosition(CurrentlyDragging);

            CurrentlyDragging.Animate(200.Milliseconds(), x => x.X(origin.X).Y(origin.Y)).RunInParallel();
        }

        async Task Dropped()
        {
            // Waits in 10 ms steps until any pan step in progress has finished, so the word's
            // position and Target are settled; it stops waiting once the card is being disposed.
            do
            {
                await Task.Delay(10);
            }
            while (IsProcessingPan && !IsDisposing);

            if (CurrentlyDragging == null) return;
            // Counts as outside the slots until a drop succeeds, so a cancelled word is rebound to
            // its shadow by AdjustSourceContainer.
            CurrentlyDragging.InTargetContainer = false;

            if (IsDisposing) return;

            if (Target is null) CancelDrag();
            else if (Target.IsFree() || Target.Content == CurrentlyDragging)
            {
                CurrentlyDragging.InTargetContainer = true;
                Placeholders.Where(x => x.Content == CurrentlyDragging).Do(v => v.Content = null);
                Target.Drop(CurrentlyDragging);

                // The button lights up only when every slot is filled, and a fully correct order
                // submits at once.
                if (Placeholders.All(v => v.IsTaken())) Button.Opacity = 1;

                if (Correct()) await ButtonTapped();
            }
            else
            {
                // Target holds another word, so the slots after it are checked; if every one is
                // held by another word there is no room and the drag is cancelled.
                var tailItems = Placeholders.SkipWhile(x => x != Target).Skip(1).ToArray();

                if (tailItems.All(x => x.IsTaken() && x.Content != CurrentlyDragging))
                {
                    CancelDrag();
                }
                else
                {
                    // Otherwise the run of slots after Target held by other words, plus Target,
                    // each shift right by one, starting from the far end so no word is
                    // overwritten. With slots A, B, C, D, target B, C held and D empty: C moves to
                    // D, B to C, and the recursive Dropped finds B free. A slot holding the
                    // dragged word ends the run, since that word is leaving it.
                    var itemsToShift = tailItems.TakeWhile(x => x.IsTaken() && x.Content != CurrentlyDragging)
                        .Reverse().Concat(Target).ToArray();

                    foreach (var item in itemsToShift)
                    {
                        item.ShiftContentRight();
                        await Task.Delay(50);
                    }
                    await Dropped();
                }
            }
            CurrentlyDragging = null;
            Target = null;
        }

        /// <summary>
        /// Compares each word slot's Expected text with its word's text; an empty slot makes the
        /// answer incorrect.
        /// </summary>
        bool Correct() => Placeholders.All(x => x.Content != null && x.Expected == x.Content.Text);

        /// <summary>
        /// On success the pan handlers are removed so words can no longer be dragged; on failure
        /// empty slots and misplaced words are highlighted and the learner can keep rearranging.
        /// </summary>
        protected override async Task<bool> Verify()
        {
            if (Correct())
            {
                await TargetContainer.Highlight(UserAnswerStatus.Correct);
                Panning.RemoveHandler(Dragging);
                PanFinished.RemoveHandler(Dropped);
                return true;
            }
            else
            {
                foreach (var container in Placeholders)
                {
                    if (container.Content == null)
                    {
                        container.Highlight(UserAnswerStatus.Wrong);
                    }
                    else if (container.Expected != container.Content.Text)
                    {
                        container.Content.Highlight(UserAnswerStatus.Wrong);
                    }
                }
                return false;
            }
        }

        protected override async Task Succeeded()
        {
            await ShowGoodJob(SourceContainer);
            await base.Succeeded();
        }

        /// <summary>
        /// Shared base for words and slots: Shadow links a draggable word to its faded copy, and
        /// InTargetContainer records whether the word currently sits in a slot.
        /// </summary>
        abstract class WordView : Regular
        {
            public WordView Shadow;

            public bool InTargetContainer;

            public WordView(string text)
            {
                if (text == "i") text = "I";
                if (text.StartsWith("i'")) text = text.Replace("i'", "I'");

                this.Text(text).Width(Length.AutoStrategy.Content).Padding(10);
            }
        }

        class DraggableWord : WordView
        {
            public DraggableWord(string text) : base(text)
            {
                this.BorderRadius(5).BackgroundColor(Domain.SolveRioColors.Shade2);
            }
        }

        class Placeholder : WordView
        {
            public WordView Content;
            public string Expected;

            public bool IsTaken() => Content != null;

            public bool IsFree() => Content == null;

            /// <summary>
            /// Punctuation slots carry their mark as text and are sized to it; word slots start
            /// empty at width 50 and widen to their word on Drop.
            /// </summary>
            public Placeholder(string expected, string text = "") : base(text)
            {
                Expected = expected;
                this.BackgroundColor(Domain.SolveRioColors.Shade2).Margin(null, null, null, 7, 7, 5).BorderRadius(5);
                if (text.HasValue()) this.Width(Length.AutoStrategy.Content);
                else this.Width(50);
            }

            /// <summary>
            /// Widening the slot can push later slots along or onto a new line, so after relayout
            /// every filled slot's word is re-animated to its slot.
            /// </summary>
            internal void Drop(WordView wordView)
            {
                Content = wordView;
                Width.BindTo(wordView.Width);
                ((FlowLayout)Parent).LayoutChildren();
                Parent.Descendents<Placeholder>().Where(x => x.IsTaken()).Do(x => x.SetContentPosition());
            }

            /// <summary>
            /// Over 300 ms with ease-out, binds the word's X and Y to this slot's position plus its
            /// parent's, so the word follows the slot whenever layout moves it.
            /// </summary>
            void SetContentPosition()
            {
                Content.Animate(300.Milliseconds(), AnimationEasing.EaseOut, x =>
                {
                    x.X.BindTo(X, Parent.X, (a, b) => ActualX + Parent.ActualX);
                    x.Y.BindTo(Y, Parent.Y, (a, b) => ActualY + Parent.ActualY);
                });
            }

            /// <summary>
            /// Moves this slot's word into the next word slot on the right and empties this slot;
            /// Dropped calls it in far-to-near order, so that next slot is free or has just been
            /// emptied.
            /// </summary>
            internal void ShiftContentRight()
            {
                if (Content is null) return;

                RightSiblings().FirstOrDefault().Drop(Content);
                Content = null;
            }

            /// <summary>
            /// Word slots after this one in layout order, skipping punctuation slots so a shifted
            /// word never lands on a fixed mark.
            /// </summary>
            System.Collections.Generic.IEnumerable<Placeholder> RightSiblings()
            {
                return Parent.Descendents<Placeholder>().Where(x => !x.Expected.IsAnyOf("?", "!", "."))
                    .SkipWhile(x => x != this).Skip(1);
            }
        }
    }
}
