/*
 * Text view that colours words in its text and opens a definition flow when a word is tapped.
 * Forms of Word are coloured violet, forms of OtherWord green, and other recognised words the
 * user's knowledge marks as Unknown cobalt, or turquoise in dark mode. TextMeasurer maps a tap
 * point to the word under it by re-measuring the text with the view's font and width. A long press
 * copies the visible text without markup to the clipboard.
 */
using Olive;
using Zebble;

namespace SolveRio
{
    using Microsoft.Maui.ApplicationModel.DataTransfer;

    class SmartText : SolveRioSpannableTextView
    {
        Domain.Word word;
        string sourceText;
        public bool JustReviewOnTapped { get; set; }

        public string SourceText
        {
            get => sourceText;
            set
            {
                // Normalizing before comparing means null versus empty, or text differing only by
                // carriage returns or outer whitespace, does not rebuild the spans.
                value = value.OrEmpty().Remove("\r").Trim();
                if (sourceText == value) return;
                sourceText = value;
                UpdateSpannableText();
            }
        }

        /// <summary>
        /// Angle brackets become parentheses so source text cannot form tags inside the markup
        /// built from it.
        /// </summary>
        string SafeText => SourceText.OrEmpty().Replace("<", "(").Replace(">", ")");

        public Domain.Word Word
        {
            get => word;
            set
            {
                if (word == value) return;
                word = value;
                UpdateSpannableText();
            }
        }

        /// <summary>
        /// Unlike Word and SourceText, setting OtherWord or UseLighterText does not rebuild the
        /// spans, so set them before either of those.
        /// </summary>
        public Domain.Word OtherWord { get; set; }

        public bool UseLighterText { get; set; } = false;

        void UpdateSpannableText()
        {
            var mainWordAllForms = Word?.GetAllForms().Except(Decoration).ToArray() ?? Array.Empty<string>();
            // Main forms are removed from OtherWord's forms so a shared form gets only the main
            // colour.
            var otherWordAllForms = OtherWord?.GetAllForms().Except(mainWordAllForms).Except(Decoration).ToArray() ?? Array.Empty<string>();


            var unknownWords = Domain.WordHelper.ExtractWords(SourceText.OrEmpty()).Except(mainWordAllForms).Except(otherWordAllForms)
                .Except(Decoration)
                .Select(x => new { word = x, theWord = Domain.Words.ByAnyForm(x) }).Where(x => x.theWord is not null)
                .Where(x => Domain.UserSession.Knowledge.Of(x.theWord) == Domain.WordKnowledge.Unknown)
                .Select(x => x.word).ToArray();

            // The transforms run one after another on text that already holds font tags.
            // Decoration keeps "font" and "color" out of every word list so the inserted tags are
            // never wrapped again.
            SpannableText = SafeText.Transform(mainWordAllForms, w => $"<font color=\"{(UseLighterText ? Domain.SolveRioColors.Violet2 : Domain.SolveRioColors.Violet.OrIfDark(Domain.SolveRioColors.Violet2))}\">{w}</font>")
                .Transform(otherWordAllForms, w => $"<font color=\"{Domain.SolveRioColors.BrandGreen}\">{w}</font>")
                .Transform(unknownWords, w => $"<font color=\"{(Domain.SolveRioColors.Cobalt.OrIfDark(Domain.SolveRioColors.Turquoise))}\">{w}</font>");
        }

        public bool Tappable = true;

        public SmartText() => this.NoAutoFlash().Lg()
            .On(x => x.Tapped, OnTap).On(x => x.LongPressed, OnLongPress);

        protected virtual async Task OnTap(TouchEventArgs arg)
        {
            if (!Tappable) return;

            var tappedTextToken = new TextMeasurer(this, arg.Point).GetTappedToken();

            // Only the first word extracted from the token is looked up; if it has no match, the
            // tap is ignored.
            var word = Domain.WordHelper.ExtractContractedWords(tappedTextToken).Select(Domain.Words.ByAnyForm).FirstOrDefault();

            if (word is null) return;
            if (word == Word) return;
            // Taps on the view's own Word, and on words the user already knows that have a Rank
            // below 300, open nothing.
            if (Domain.UserSession.Knowledge.Includes(word) && word.Rank < 300) return;

            // The definition popup opens only when the review popup returns true, and it is
            // launched without being awaited.
            if (!await VM.Pages.DefinitionReviewPopUp.ShowPopUp(word, JustReviewOnTapped)) return;

            VM.Pages.DefinitionPopUp.Launch(word).RunInParallel();
        }

        private async Task OnLongPress(TouchEventArgs args)
        {
            await Clipboard.SetTextAsync(SpannableText.RemoveHtmlTags());
            await Dialogs.Current.Toast("Copied");
        }

        static readonly string[] Decoration = new[] { "font", "color" };

        class TextMeasurer
        {
            readonly string SourceText;
            readonly IFont Font;
            readonly float Width;
            readonly float LineHeight;
            float TouchX;
            readonly float TouchY;
            readonly bool Center;

            /// <summary>
            /// Takes the view's text, font and inner width, and the touch point inside its padding.
            /// </summary>
            public TextMeasurer(TextView view, Point point)
            {
                SourceText = view.Text;
                Font = view.Font;
                // Width and touch point are both taken relative to the content box inside the
                // padding, so they line up with the measurements below.
                Width = view.ActualWidth - view.Padding.Left.CurrentValue - view.Padding.Right.CurrentValue;
                // The height of "A" at this width is one wrapped line and serves as the line
                // height.
                LineHeight = Font.GetTextHeight(Width, "A");
                TouchX = point.X - view.Padding.Left.CurrentValue;
                TouchY = point.Y - view.Padding.Top.CurrentValue;
                Center = new[] { Alignment.Middle, Alignment.TopMiddle, Alignment.BottomMiddle }.Contains(view.TextAlignment);
            }

            public string GetTappedToken()
            {
                var touchedLine = GetTouchedLine();
                if (touchedLine.IsEmpty()) return null;
                if (Center) TouchX -= (Width - Font.GetTextWidth(touchedLine)).LimitMin(0) / 2;

                var token = string.Empty;

                foreach (var item in touchedLine.Split(' '))
                {
                    token = token.WithSuffix(" ") + item;
                    // Words are added to the line one at a time, and the first word whose running
                    // width reaches the touch is returned. For "go to bed" with TouchX 30, "go" is
                    // 15 wide and "go to" is 35, so "to" is returned. A touch past the end of the
                    // line gives null.
                    if (Font.GetTextWidth(token) >= TouchX) return item;
                }

                return null;
            }

            string GetTouchedLine()
            {
                var textProcessed = "";

                var resultLine = string.Empty;
                var currentLine = "";
                float currentLineHeight = 0;

                foreach (var item in SourceText.OrEmpty().Split(' ', '\n').Trim())
                {
                    // The character that follows the processed text in SourceText is the original
                    // space or newline, so the rebuilt text wraps like the real text.
                    var separator = SourceText.ElementAt(textProcessed.Length).ToString();
                    if (textProcessed.IsEmpty()) separator = "";

                    textProcessed += separator + item;
                    var processedHeight = MathF.Round(Font.GetTextHeight(Width, textProcessed), 0);

                    // If the height has not changed within one device unit, the word stayed on the
                    // current line; a change means a new wrapped line began.
                    if (processedHeight.AlmostEquals(currentLineHeight, Zebble.Device.Scale.ToDevice(1)))
                    {
                        currentLine += separator + item;
                    }
                    else
                    {
                        resultLine = currentLine;
                        currentLineHeight = processedHeight;
                        currentLine = item;
                    }

                    // Once the height passes the touch plus one line, the line containing the
                    // touch has just been completed. With line height 20 and TouchY 25, the jump
                    // to 60 returns the second line.
                    if (processedHeight > TouchY + LineHeight) return resultLine;
                }

                return currentLine;
            }
        }
    }
}
