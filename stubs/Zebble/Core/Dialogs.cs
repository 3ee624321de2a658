// Stand-in for Zebble's dialogs (Dialogs, BaseDialogs, Alert, Waiting, Toast, AlertDialog, Prompt): what they show is kept as text for a host to print, and questions wait for the answer the host or a test gives.
namespace Zebble
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Olive;

    /// <summary>A question shown to the user, waiting for one of its buttons.</summary>
    public partial class DialogQuestion
    {
        internal readonly TaskCompletionSource<object> Answer = new(TaskCreationOptions.RunContinuationsAsynchronously);
        public string Title { get; internal set; }
        public string Message { get; internal set; }
        public string[] Buttons { get; internal set; } = new string[0];
        public bool IsPrompt { get; internal set; }
        public override string ToString() => $"{Title} {Message}".Trim() + (Buttons.Any() ? " [" + string.Join("] [", Buttons) + "]" : "");
    }

    public abstract partial class Dialogs
    {
        public static Dialogs Current { get; set; } = new BaseDialogs();

        /// <summary>Every message shown (alerts, toasts, questions), oldest first, for a host to print.</summary>
        public static readonly ConcurrentQueue<string> Messages = new();

        /// <summary>Raised with each message as it is shown.</summary>
        public static event Action<string> MessageShown;

        /// <summary>Answers given ahead of the questions (a button text, a value, or prompt text), used in order.</summary>
        public static readonly ConcurrentQueue<object> PendingAnswers = new();

        /// <summary>The question waiting for the user's answer, if any.</summary>
        public static DialogQuestion CurrentQuestion { get; private set; }

        public static bool IsWaiting { get; private set; }

        public static void Record(string message)
        {
            Messages.Enqueue(message);
            MessageShown?.Invoke(message);
        }

        /// <summary>Answers the current question: a button's text or value, or the text typed into a prompt.</summary>
        public static bool Answer(object answer)
        {
            var question = CurrentQuestion;
            if (question is null) { PendingAnswers.Enqueue(answer); return false; }
            CurrentQuestion = null;
            return question.Answer.TrySetResult(answer);
        }

        internal static Task<object> Ask(string title, string message, string[] buttons, bool prompt = false)
        {
            var question = new DialogQuestion { Title = title, Message = message, Buttons = buttons, IsPrompt = prompt };
            if (PendingAnswers.TryDequeue(out var answer)) return Task.FromResult(answer);
            if (!prompt && buttons.Length == 1) return Task.FromResult<object>(buttons[0]);
            CurrentQuestion = question;
            return question.Answer.Task;
        }

        public virtual Task Alert(string title, string text = null) => Decide(title, text, new KeyValuePair<string, bool>("OK", true));

        public Task Alert(string text) => Alert("", text);

        public virtual Task<bool> Confirm(string title, string text = null)
            => Decide(title, text, new KeyValuePair<string, bool>("OK", true), new KeyValuePair<string, bool>("Cancel", false));

        public virtual Task<T> Decide<T>(string title, string message, params KeyValuePair<string, T>[] buttons)
        {
            Record("? " + new DialogQuestion { Title = title, Message = message, Buttons = buttons.Select(b => b.Key).ToArray() });
            return DoDecide(title, message, buttons);
        }

        public virtual Task Toast(string text, bool showButton = false)
        {
            Record("(toast) " + text);
            return DoToast(text);
        }

        public virtual Task ShowWaiting(bool block = true)
        {
            IsWaiting = true;
            return DoShowWaiting(block);
        }

        public virtual Task HideWaiting(Guid? version = null)
        {
            IsWaiting = false;
            return DoHideWaiting(version);
        }

        public virtual Task<string> Prompt(string title, string description = null)
        {
            Record("? " + new DialogQuestion { Title = title, Message = description, IsPrompt = true });
            return DoPrompt(title, description);
        }

        protected abstract Task<T> DoDecide<T>(string title, string message, params KeyValuePair<string, T>[] buttons);
        protected abstract Task DoToast(string message);
        protected abstract Task DoShowWaiting(bool block);
        protected abstract Task DoHideWaiting(Guid? version = default);
        protected abstract Task<string> DoPrompt(string title, string description = null);
    }

    /// <summary>Dialogs shown as text: each question waits for Dialogs.Answer (or takes a pending answer).</summary>
    public partial class BaseDialogs : Dialogs
    {
        protected override async Task<T> DoDecide<T>(string title, string message, params KeyValuePair<string, T>[] buttons)
        {
            var answer = await Ask(title, message, buttons.Select(b => b.Key).ToArray());
            foreach (var button in buttons)
                if (Equals(answer, button.Value) || string.Equals(answer?.ToString(), button.Key, StringComparison.OrdinalIgnoreCase)) return button.Value;
            return buttons.Select(b => b.Value).FirstOrDefault();
        }

        protected override Task DoToast(string message) => Task.CompletedTask;
        protected override Task DoShowWaiting(bool block) => Task.CompletedTask;
        protected override Task DoHideWaiting(Guid? version = default) => Task.CompletedTask;

        protected override async Task<string> DoPrompt(string title, string description = null)
            => (await Ask(title, description, new[] { "OK", "Cancel" }, prompt: true))?.ToString();
    }

    public static partial class Alert
    {
        public static Task Show(string message) => Dialogs.Current.Alert("", message);
        public static Task Show(string title, string message) => Dialogs.Current.Alert(title, message);
        public static Task Show(string title, string message, bool markup) => Dialogs.Current.Alert(title, message);

        public static Task<T> Show<T>(string title, string message, params KeyValuePair<string, T>[] buttons) => Dialogs.Current.Decide(title, message, buttons);
        public static Task<T> Show<T>(string title, string message, bool markup, params KeyValuePair<string, T>[] buttons) => Dialogs.Current.Decide(title, message, buttons);

        public static Task<bool> Confirm(string title, string message = null) => Dialogs.Current.Confirm(title, message);

        public static Task<string> Prompt(string title, string description = null, Action<Prompt> configure = null) => Dialogs.Current.Prompt(title, description);

        /// <summary>Shows a short message; the settings action gets the toast (e.g. to set its Duration).</summary>
        public static Task Toast(string message, bool showButton = false, Action<Toast> settings = null)
        {
            settings?.Invoke(new Toast { Message = message });
            return Dialogs.Current.Toast(message, showButton);
        }
    }

    public static partial class Waiting
    {
        public static Task Show(bool block = true, bool useInk = false) => Dialogs.Current.ShowWaiting(block);
        public static Task Hide(Guid? version = null) => Dialogs.Current.HideWaiting(version);
    }

    /// <summary>The views that a dialog is drawn with (styled by the app's CSS).</summary>
    public partial class Dialog : Page { }

    public partial class AlertDialog : Dialog
    {
        public readonly TextView Title = new() { Id = "Title" };
        public readonly TextView Description = new() { Id = "Description" };
        public readonly Stack ButtonsRow = new(RepeatDirection.Horizontal) { Id = "ButtonsRow" };
    }

    public partial class Prompt : AlertDialog
    {
        public readonly TextInput Input = new() { Id = "Input" };
    }

    public partial class Toast : Stack
    {
        public string Message { get; set; }
        public TimeSpan Duration { get; set; } = TimeSpan.FromSeconds(3);
    }

    public partial class Tooltip : Stack
    {
        public string Text { get; set; }
    }

    public partial class Picker : Stack { }

    public partial class ItemPickerDialog : Page { }

    public partial class SegmentedViews : Stack { }

    /// <summary>A content view of SegmentedViews.</summary>
    public partial class Content : Stack { }

    /// <summary>Runs a batch of UI changes on the UI thread.</summary>
    public static partial class UIWorkBatch
    {
        public static Task Run(Func<Task> work, bool awaitNative = true) => Thread.UI.Run(work);
        public static Task Run(Action work, bool awaitNative = true) => Thread.UI.Run(work);
        public static Task RunSync(Func<Task> work) => Thread.UI.Run(work);
        public static Task RunSync(Action work) => Thread.UI.Run(work);
    }

    /// <summary>The shade shown behind pop-ups.</summary>
    public partial class Overlay : Canvas
    {
        public static Overlay Default { get; } = new() { Id = "Overlay" };
        public static float VisibleOpacity { get; set; } = 0.5f;
    }
}
