/*
 * Implements the app's dialogs. One is a popup with a translated message and a row of buttons,
 * each closing the popup with its own value. Another is a prompt variant that adds a text input
 * with Cancel and Ok. A third is a toast that slides down from the top and hides itself after
 * three seconds. SolveRioDialogs connects these to the base dialog hooks. A tapped button hands
 * its result to Nav.HidePopUp, which completes the task returned by Nav.ShowPopUp that the caller
 * awaits.
 */
using UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

class SolveRioDialog<T> : UI.BaseFittedPopUp
{
    protected readonly Regular Message = new Regular().Translate();
    readonly HButtonGroup Buttons = new();
    
    public SolveRioDialog(string title, string message)
    {
        this.Set(x => x.Title = title);
        Message.Text(message);
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Content.Add(Message);
        await Content.Add(new VGap());
        await Content.Add(new HRule());
        await Content.Add(new VGap());
        await Content.Add(Buttons);
    }

    public async Task AddButton(string key, T value, Func<T, Task> onTapped)
    {
        // A button whose value's string form equals "True", such as the true option of a bool
        // decision, gets primary styling; every other value gets secondary styling.
        var button = (value.ToStringOrEmpty() == true.ToString() ? (SolveRioButton)new PrimaryButton() : new SecondaryButton())
            .Text(key).On(x => x.Tapped, () => onTapped(value))
            .Translate();

        await Buttons.Add(button);
    }

    public override Task TapClose() => Nav.HidePopUp<T>();
}

class SolveRioPromptDialog : SolveRioDialog<string>
{
    public readonly SolveRioTextInput Input = new SolveRioTextInput().Rounded().Set(x => x.SpellChecking = Zebble.SpellCheckingType.Enabled)
        .Set(x => x.KeyboardActionType = Zebble.KeyboardActionType.Done);

    public readonly SecondaryButton Cancel = new SecondaryButton().Text("Cancel").Translate();
    public readonly PrimaryButton Ok = new PrimaryButton().Text("Ok").Translate();

    public SolveRioPromptDialog(string title, string message) : base(title, message)
    {
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        // The input goes directly under the message with a small gap before it. Cancel and Ok are
        // appended after the base content, below the inherited button group, which DoPrompt leaves
        // empty.
        await Content.AddAfter(Message, Input);
        await Content.AddBefore(Input, new VGap().Xs());
        await Content.Add(new VGap());
        await Content.Add(Cancel);
        await Content.Add(new VGap().Xs());
        await Content.Add(Ok);
    }
}

class SolveRioToast : SafeArea
{
    /// <summary>
    /// The toast starts 15 units above its resting position and slides down while fading in; Hide
    /// reverses this.
    /// </summary>
    const int DROP_RANGE = -15;
    string message;
    public string Message { set { message = value; Label.Text(value); } }

    readonly Spacer Container = new Spacer().Set(x => x.Lg = true);
    /// <summary>
    /// Shared by all toasts, so a message identical to one already on screen is skipped instead of
    /// shown twice.
    /// </summary>
    static readonly Olive.ConcurrentList<string> CurrentMessages = new();
    readonly Regular Label = new Regular().TextColor(SolveRioColors.Grape).TextAlignment(Alignment.Middle).Translate();

    public SolveRioToast()
    {
        this.Height(Length.AutoStrategy.Content)
            .BackgroundColor(SolveRioColors.Light2)
            .Border(bottom: 1, color: SolveRioColors.Grape)
            .Margin(top: DROP_RANGE).Opacity(0)
            .Set(x => x.NoBottomInset = true);

        // Tapping the toast hides it before the three-second timer ends.
        Container.On(x => x.Tapped, Hide);
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Add(Container);
        await Container.Add(Label);
    }

    public async Task Show()
    {
        if (CurrentMessages.Contains(message)) return;

        CurrentMessages.Add(message);

        await Root.Add(this);
        await BringToFront();

        await this.AnimateFastAsync(x => x.Margin(top: 0).Opacity(1));
        await Task.Delay(3.Seconds());
        await Hide();
    }

    async Task Hide()
    {
        // The message is released before the fade-out, so the same text can be toasted again
        // straight away.
        CurrentMessages.Remove(message);

        await this.AnimateFastAsync(l => l.Margin(top: DROP_RANGE).Opacity(0));
        await Root.Remove(this);
    }
}

class SolveRioDialogs : BaseDialogs
{
    protected override Task DoShowWaiting(bool block) => SolveRioWaiting.Show(block);

    protected override Task DoHideWaiting(Guid? version = default) => SolveRioWaiting.Hide();

    protected override Task DoToast(string message) => new SolveRioToast { Message = message }.Show();

    protected override Task<T> DoDecide<T>(string title, string message, params KeyValuePair<string, T>[] buttons)
    {
        var dialog = new SolveRioDialog<T>(title, message);
        // Buttons are added once the dialog is pre-rendered. Each tap hides the popup with that
        // button's value, which becomes the result of ShowPopUp.
        dialog.PreRendered.Handle(() => buttons.Do(x => dialog.AddButton(x.Key, x.Value, (value) => Nav.HidePopUp<T>(value))));
        return Nav.ShowPopUp<SolveRioDialog<T>, T>(dialog);
    }

    protected override Task<string> DoPrompt(string title, string description = null)
    {
        var prompt = new SolveRioPromptDialog(title, description);
        // Cancel resolves the prompt with null, and Ok resolves it with the current input text.
        prompt.Cancel.On(x => x.Tapped, () => Nav.HidePopUp<string>(null));
        prompt.Ok.On(x => x.Tapped, () => Nav.HidePopUp(prompt.Input.Text));

        return Nav.ShowPopUp<SolveRioPromptDialog, string>(prompt);
    }
}
