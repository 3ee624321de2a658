/*
 * Runs a spell-it question screen with a row of blank letter slots sized to the answer, three rows
 * of letter keys ending in a backspace key, and Skip and Ok buttons. InitializeFromMarkup builds
 * the views, and OnInitialized then fills the slots and keys. That setup re-runs whenever the
 * question changes, reusing views by marking extras ignored, relabelling the ones kept and adding
 * any that are missing. Letter taps write into the slot at LetterIndex, and that property enables
 * Ok only once every slot is filled. Skip and Ok both submit the joined slot text.
 */
namespace UI.Views;

using System;
using System.Threading.Tasks;
using Zebble;
using UI;
using System.Linq;
using Domain;

[EscapeGCop("Auto-generated")]
public class SpellItQuestionView : GameQuestionView
{
    public Stack DefinitionContainer;
    public Stack Controls;
    public TextView Definition;
    public Row rowUserAnswer;
    public Row rowLetters1;
    public Row rowLetters2;
    public Row rowLetters3;
    public Canvas PushRight;
    public Canvas PushLeft;
    public Canvas PushSiblingsButtons;
    public Canvas PushSiblingsFurtherButtons;
    public PrimaryButton btnSkip;
    public PrimaryButton btnOk;
    /// <summary>
    /// Backing field for LetterIndex, the position of the next slot to fill; assign through the
    /// property so btnOk's state stays in step.
    /// </summary>
    int letterIndex;

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        DefinitionContainer = new Stack { Id = "DefinitionContainer" };

        // The text definition is visible only when the answer has no image, so the text and the
        // image take turns in the same container.
        Definition = new TextView { Id = "Definition" }
            .Bind("Text", Question, x => GetQuestionText())
            .Bind("Visible", Question, x => ImageUrl.LacksValue())
            .Set(x => x.Style.Absolute = true);

        var questionImage = new ImageView { CssClass = "question-image" }
            .Bind("Path", Question, x => ImageUrl);

        Controls = new Stack { Id = "Controls" };
        rowUserAnswer = new Row { Id = "rowUserAnswer" };
        PushRight = new Canvas { Id = "PushRight" };
        var letter1 = new TextView { CssClass = "txt-useranswer-letter" };
        var letter2 = new TextView { CssClass = "txt-useranswer-letter" };
        var letter3 = new TextView { CssClass = "txt-useranswer-letter" };
        var letter4 = new TextView { CssClass = "txt-useranswer-letter" };
        var letter5 = new TextView { CssClass = "txt-useranswer-letter" };
        PushLeft = new Canvas { Id = "PushLeft" };
        rowLetters1 = new Row { Id = "rowLetters1", CssClass = "row-letters" };
        rowLetters2 = new Row { Id = "rowLetters2", CssClass = "row-letters" };
        rowLetters3 = new Row { Id = "rowLetters3", CssClass = "row-letters" };
        var buttonsRow = new Row();
        PushSiblingsButtons = new Canvas { Id = "PushSiblingsButtons" };

        btnSkip = new PrimaryButton(null) { Id = "btnSkip", Text = "Skip" }
            .On(x => x.Tapped, Proceed);

        btnOk = new PrimaryButton(null) { Id = "btnOk", Text = "Ok", AutoFlash = false }
            .On(x => x.Tapped, Proceed);

        PushSiblingsFurtherButtons = new Canvas { Id = "PushSiblingsFurtherButtons" };

        // PushRight and PushLeft bracket the five initial slots; InitializeUserAnswer adds further
        // slots before PushLeft so they stay between the two canvases.
        await rowUserAnswer.AddRange(new View[] { PushRight, letter1, letter2, letter3, letter4, letter5, PushLeft });
        await buttonsRow.AddRange(new View[] { PushSiblingsButtons, btnSkip, btnOk, PushSiblingsFurtherButtons });
        await DefinitionContainer.AddRange(new View[] { Definition, questionImage });
        await Controls.AddRange(new View[] { rowUserAnswer, rowLetters1, rowLetters2, rowLetters3, buttonsRow });
        await this.AddRange(new View[] { DefinitionContainer, Controls });
    }

    string ImageUrl => Answer.ImageUrl;

    public async override Task OnInitialized()
    {
        await base.OnInitialized();

        await InitializeLettersAndPlaceholders();

        // The handler cannot await, so the re-initialisation is started without waiting for it to
        // finish.
        Question.Changed += () => InitializeLettersAndPlaceholders().RunInParallel();
    }

    public async override Task OnPreRender()
    {
        await base.OnPreRender();

        // The definition area fills the height left over in the scroll view, for example 800 minus
        // 300 for the controls minus 150 gives 350, and it tracks later changes to either height.
        DefinitionContainer.Height.BindTo(FindParent<ScrollView>().Height, Controls.Height, (x, y) => x - y - 150);
    }

    async Task InitializeLettersAndPlaceholders()
    {
        // Slots and keys are updated inside one UI work batch.
        await UIWorkBatch.Run(async () =>
        {
            await InitializeUserAnswer();
            await InitializeLetters();
        });
    }

    async Task InitializeUserAnswer()
    {
        // With five existing slots, an answer of length 3 marks two of them ignored, a length of 5
        // only clears all five, and a length of 7 adds two new slots.
        var existingLetters = rowUserAnswer.AllChildren.OfType<TextView>().ToArray();

        var required = Answer.Text.Length;

        var redundant = existingLetters.Skip(required).ToArray();

        foreach (var item in redundant)
            await item.IgnoredAsync(true);

        foreach (var item in existingLetters.Take(required))
            await item.Text("").IgnoredAsync(false);

        // When there are at least as many slots as required, the count is zero or negative, so
        // nothing is added.
        for (var i = 0; i < required - existingLetters.Length; i++)
            await PushLeft.AddBefore(new TextView { CssClass = "txt-useranswer-letter" });
    }

    async Task InitializeLetters()
    {
        // Resetting through the property also disables Ok again for any non-empty answer.
        LetterIndex = 0;

        Question.Value.GetLetters();

        await ConfigureKeysRow(rowLetters1, "QWERTYUIOP");
        await ConfigureKeysRow(rowLetters2, "ASDFGHJKL");
        // The last key is the backspace, which LetterTapped handles by its label.
        await ConfigureKeysRow(rowLetters3, "ZXCVBNM◁");
    }

    async Task ConfigureKeysRow(Row row, string all)
    {
        var needed = all.ToArray();

        var existing = row.AllChildren.OfType<Button>().ToArray();
        var left = existing.Skip(needed.Length).ToArray();

        for (var i = 0; i < left.Length; i++)
            await left[i].IgnoredAsync(true);

        var shared = existing.Take(needed.Length);

        // Kept buttons are paired with letters by position and relabelled, which lets the rows be
        // reconfigured in place.
        foreach (var item in shared.Select((v, i) => new { Button = v, Letter = needed[i] }))
            await item.Button.Text(item.Letter.ToString()).IgnoredAsync(false);

        // Only buttons created here get the tap and touch handlers; reused buttons already have
        // them from when they were created.
        for (var i = existing.Length; i < needed.Length; i++)
            await row.Add(new Button
            {
                AutoFlash = false,
                CssClass = "btn-letter",
                Text = needed[i].ToString()
            }
            .On(x => x.Tapped, LetterTapped)
            .On(v => v.Touched, ButtonTouched));
    }

    public int LetterIndex
    {
        get => letterIndex;
        set
        {
            letterIndex = value;
            // Ok becomes usable only when the index reaches the answer length, meaning every slot
            // holds a letter.
            btnOk.Enabled = letterIndex == Answer.Text.Length;
        }
    }

    string UserAnswerText => rowUserAnswer.CurrentChildren<TextView>().Select(p => p.Text).ToArray().Aggregate((p, a) => p + a);

    Task ButtonTouched(TouchEventArgs args)
    {
        // Shrinks the key to 85% scale and 80% opacity over 50 ms, then restores it over 180 ms.
        var animateSmall = Animation.Create<View>(args.View, 50.Milliseconds(), v => v.Scale(0.85f).Opacity(0.8f))
            .OnCompleted(() => args.View.Animate(180.Milliseconds(), v => v.Scale(1).Opacity(1)))
            ;

        return args.View.Animate(animateSmall);
    }

    /// <summary>
    /// Passes btnOk only when Ok was tapped; Skip submits with null and the same typed text.
    /// </summary>
    Task Proceed(TouchEventArgs args) => SubmitAnswer(args.View == btnOk ? btnOk : null, UserAnswerText);

    async Task LetterTapped(TouchEventArgs e)
    {
        if (e.View is not Button button)
            return;

        if (button.Text == "◁")
        {
            // Backspace first decrements the index and then clears that slot, so index 3 clears
            // slot 2 and leaves the index at 2; at index 0 it does nothing.
            if (LetterIndex > 0)
                GetLetterTextView(--LetterIndex).Text = "";
        }
        else if (LetterIndex < Answer.Text.Length)
        {
            // A letter fills the slot at the current index and then advances it, and letters typed
            // once every slot is full are ignored.
            TextView userAnswerText = GetLetterTextView(LetterIndex);
            if (userAnswerText != null)
            {
                userAnswerText.Text = button.Text;
                LetterIndex ++;
            }
        }
    }

    TextView GetLetterTextView(int index) => rowUserAnswer.CurrentChildren<TextView>().ElementAt(index);

    /// <summary>
    /// A match against any of the answer's forms, ignoring case, counts as correct; subclasses may
    /// override this.
    /// </summary>
    protected virtual UserAnswerStatus IsUserAnswerCorrect(string userAnswer)
    {
        if (!Answer.AllForms.Any(a => userAnswer.Equals(a, StringComparison.OrdinalIgnoreCase)))
            return UserAnswerStatus.Wrong;

        return UserAnswerStatus.Correct;
    }
}
