/*
 * Defines the app's text building blocks: instruction and bold labels, a styled text input, form
 * rows and labels, hyperlink and badge text, a spannable text view, and a view that types out its
 * own text. Most types expose boolean setters for font size, shape or border, and fluent extension
 * classes assign them and return the same view for chaining. TypingTextView copies its text, then
 * rebuilds it one letter at a time. It raises OnFinished at the end unless Stop cleared the text.
 */
using UI;
using Domain;
using Zebble;
using System;
using System.Threading.Tasks;

namespace Zebble;

class InstructionText : Light
{
    public InstructionText() => this.TextColor(Domain.SolveRioColors.Grape.OrIfDark(Domain.SolveRioColors.Eggplant3)).Lg();
}

public class Bold : SolveRioTextView
{
    /// <summary>
    /// Long-pressing copies the current text to the clipboard and then shows a short toast.
    /// </summary>
    public Bold(string text = null) => this.Bold().Text(text).On(x => x.LongPressed, OnLongPressed);

    async Task OnLongPressed()
    {
        // The clipboard call runs on the UI thread; the toast that follows is not awaited.
        await Thread.UI.Run(async () => await Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.SetTextAsync(Text));
        Dialogs.Current.Toast("Copied").RunInParallel();
    }
}

class SolveRioTextInput : TextInput
{
    public bool Translate { set { if (value) this.Translate(); } }
    /// <summary>
    /// The assigned value is not read, so any assignment sets a radius of 5/3, about 1.67.
    /// </summary>
    public bool Squared { set => this.BorderRadius(5 / 3F); }
    public bool Rounded { set => this.BorderRadius(5); }
    public bool Borderless
    {
        // True gives a zero-width border and false a border of width 1.
        set => this.Border(all: value ? 0 : 1, color: Domain.SolveRioColors.Eggplant2.OrIfDark(Domain.SolveRioColors.Light3));
    }

    /// <summary>
    /// As with the shape setters, the value is not read, and any assignment sets that font size.
    /// </summary>
    public bool Xxxxl { set => this.Font(size: 33); }
    public bool Xxxl { set => this.Font(size: 22); }
    public bool Xxl { set => this.Font(size: 20); }
    public bool Xl { set => this.Font(size: 18); }
    public bool Lg { set => this.Font(size: 16); }
    public bool Default { set => this.Font(size: 15); }
    public bool Sm { set => this.Font(size: 14); }
    public bool Xs { set => this.Font(size: 13); }
    public bool Xxs { set => this.Font(size: 11); }

    /// <summary>
    /// Starts as a full-width, padded input with font size 14, a width-1 border and slightly
    /// squared corners; setters called later override these.
    /// </summary>
    public SolveRioTextInput() => this.Width(Length.AutoStrategy.Container).Padding(12).Regular().Sm().BackgroundColor(Domain.SolveRioColors.Frame4).PlaceholderColor(Domain.SolveRioColors.Light2)
        .TextColor(Domain.SolveRioColors.Text).Borderless(false).Squared();
}

static class SolveRioTextInputExtensions
{
    /// <summary>
    /// Unlike the size extensions, which always pass true, these forward the given value.
    /// </summary>
    public static TView Squared<TView>(this TView @this, bool value = true) where TView : SolveRioTextInput => @this.Set(x => x.Squared = value);
    public static TView Rounded<TView>(this TView @this, bool value = true) where TView : SolveRioTextInput => @this.Set(x => x.Rounded = value);
    public static TView Borderless<TView>(this TView @this, bool value = true) where TView : SolveRioTextInput => @this.Set(x => x.Borderless = value);

    public static T Xxxxl<T>(this T @this) where T : SolveRioTextInput => @this.Set(x => x.Xxxxl = true);
    public static T Xxxl<T>(this T @this) where T : SolveRioTextInput => @this.Set(x => x.Xxxl = true);
    public static T Xxl<T>(this T @this) where T : SolveRioTextInput => @this.Set(x => x.Xxl = true);
    public static T Xl<T>(this T @this) where T : SolveRioTextInput => @this.Set(x => x.Xl = true);
    public static T Lg<T>(this T @this) where T : SolveRioTextInput => @this.Set(x => x.Lg = true);
    public static T Default<T>(this T @this) where T : SolveRioTextInput => @this.Set(x => x.Default = true);
    public static T Sm<T>(this T @this) where T : SolveRioTextInput => @this.Set(x => x.Sm = true);
    public static T Xs<T>(this T @this) where T : SolveRioTextInput => @this.Set(x => x.Xs = true);
    public static T Xxs<T>(this T @this) where T : SolveRioTextInput => @this.Set(x => x.Xxs = true);
}

class FormRow : VSeparateBy<FormRow.Gap>
{
    public FormRow() => this.On(x => x.Tapped, Tap);

    /// <summary>
    /// Tapping anywhere in the row focuses its first text input, if it has one.
    /// </summary>
    void Tap() => FindDescendent<SolveRioTextInput>()?.Focus();

    public class Gap : VGap
    {
        public Gap() => this.Xxs();
    }
}

class FormLabel : Bold
{
    public FormLabel() => this.Sm();
}

class Hyperlink : Regular
{
    public Hyperlink()
    {
        this.TextColor(Domain.SolveRioColors.InvertedText)
            .Translate()
            .Set(x => x.Underline = true)
            .TextAlignment(Alignment.Middle)
            .Width(Length.AutoStrategy.Content)
            .Sm()
            .Wrap(true);
    }
}

class Badge : Regular
{
    public Badge() => this.Size(21.6F).Round()
        .BackgroundColor(Domain.SolveRioColors.Red).TextColor(Domain.SolveRioColors.White)
        .TextAlignment(Alignment.Middle).Xxs();
}

class SmBadge : Badge
{
    /// <summary>
    /// Base constructors run first, so this replaces Badge's 21.6 size with 9; Dense shrinks it
    /// further to 7.2.
    /// </summary>
    public SmBadge() => this.Size(9);
    public bool Dense { set => this.Size(7.2D); }
}

class SolveRioSpannableTextView : SpannableTextView
{
    public bool Italic { set => this.Italic(); }
    public bool Light { set => this.Light(); }
    public bool Regular { set => this.Regular(); }
    public bool Bold { set => this.Bold(); }
    public bool Translate { set { if (value) this.Translate(); } }

    public bool Xxxxl { set => this.Font(size: 33); }
    public bool Xxxl { set => this.Font(size: 22); }
    public bool Xxl { set => this.Font(size: 20); }
    public bool Xl { set => this.Font(size: 18); }
    public bool Lg { set => this.Font(size: 16); }
    public bool Default { set => this.Font(size: 15); }
    public bool Sm { set => this.Font(size: 14); }
    public bool Xs { set => this.Font(size: 13); }
    public bool Xxs { set => this.Font(size: 11); }

    public SolveRioSpannableTextView() => this.TextColor(Domain.SolveRioColors.Text);
}

static class SolveRioSpannableTextViewExtensions
{
    public static T Xxxxl<T>(this T @this) where T : SolveRioSpannableTextView => @this.Set(x => x.Xxxxl = true);
    public static T Xxxl<T>(this T @this) where T : SolveRioSpannableTextView => @this.Set(x => x.Xxxl = true);
    public static T Xxl<T>(this T @this) where T : SolveRioSpannableTextView => @this.Set(x => x.Xxl = true);
    public static T Xl<T>(this T @this) where T : SolveRioSpannableTextView => @this.Set(x => x.Xl = true);
    public static T Lg<T>(this T @this) where T : SolveRioSpannableTextView => @this.Set(x => x.Lg = true);
    public static T Default<T>(this T @this) where T : SolveRioSpannableTextView => @this.Set(x => x.Default = true);
    public static T Sm<T>(this T @this) where T : SolveRioSpannableTextView => @this.Set(x => x.Sm = true);
    public static T Xs<T>(this T @this) where T : SolveRioSpannableTextView => @this.Set(x => x.Xs = true);
    public static T Xxs<T>(this T @this) where T : SolveRioSpannableTextView => @this.Set(x => x.Xxs = true);
}

class TypingTextView : SolveRioTextView
{
    public int Delay { get; set; }
    public int Pace { get; set; } = 25;

    /// <summary>
    /// Raised once typing completes with text still present.
    /// </summary>
    public readonly AsyncEvent OnFinished = new AsyncEvent();
    private string UntypedWords, CurrentTypingMessageText;
    private bool autoStart = true;

    public bool AutoStart
    {
        get => autoStart;
        set
        {
            autoStart = value;
            // With auto-start off, the view stays ignored until StartTyping clears the ignored
            // state.
            if (!autoStart) this.Ignored();
        }
    }

    public override async Task OnRendered()
    {
        await base.OnRendered();

        // Typing restarts each time the view is shown or its page is revisited, if AutoStart is
        // on.
        await WhenShownOrPageRevisited(async () =>
        {
            if (AutoStart) await StartTyping();
        });
    }

    public async Task StartTyping()
    {
        // Waits Delay milliseconds, then un-ignores the view so it appears before the first
        // letter.
        await Task.Delay(Delay);
        await this.IgnoredAsync(false);

        // The loop also ends when Text becomes empty, which is how Stop interrupts typing between
        // letters.
        UntypedWords = Text;
        while (UntypedWords.HasValue() && Text.HasValue()) await TypeOneLetter();

        // Resetting the buffer lets a later run start again from the first letter.
        CurrentTypingMessageText = "";

        // OnFinished is skipped when the text was empty at the start or was cleared by Stop.
        if (Text.HasValue()) await OnFinished.Raise();
    }

    private async Task TypeOneLetter()
    {
        if (UntypedWords.IsEmpty()) return;

        // For the text "Hi", the first call shows "H" and the second shows "Hi", each followed by
        // Pace milliseconds (25 by default), so typing takes about 50 ms.
        var letter = UntypedWords[0];
        UntypedWords = UntypedWords.Substring(1);
        CurrentTypingMessageText += letter;

        this.Set(x => x.Text = CurrentTypingMessageText);

        await Task.Delay(Pace);
    }

    public void Stop()
    {
        // Clearing the text ends the typing loop, and OnFinished is then not raised.
        Text = "";
        this.Ignored();
    }
}
