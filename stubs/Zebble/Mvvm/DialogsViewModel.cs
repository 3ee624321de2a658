// Stand-in for Zebble.Mvvm's DialogsViewModel (and DialogViewModel, the same thing under its other name): the
// dialogs that view models show, handed to the dialogs of the view layer (Dialogs.Current). Confirm and Decide
// give the user's answer at once, so they wait for it; on the UI thread they keep running its queued work
// meanwhile, so that the user's tap on the dialog can be handled.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Olive;

namespace Zebble.Mvvm
{
    public class DialogsViewModel
    {
        public static DialogsViewModel Current { get; set; } = new();

        public virtual void Toast(string message, bool cancelRunning = false) => Thread.UI.Post(() => Dialogs.Current.Toast(message));

        public virtual void Alert(string message) => Alert("", message);

        public virtual void Alert(string title, string message) => Thread.UI.Post(() => Dialogs.Current.Alert(title, message));

        public virtual bool Confirm(string title, string message = null) => Wait(() => Dialogs.Current.Confirm(title, message));

        /// <summary>Asks the user to pick one of the options and gives the value of the chosen one.</summary>
        public virtual T Decide<T>(string title, string message, params KeyValuePair<string, T>[] options) =>
            Wait(() => Dialogs.Current.Decide(title, message, options));

        /// <summary>Asks the user to type a text; null when cancelled.</summary>
        public virtual string Prompt(string title, string description = null) => Wait(() => Dialogs.Current.Prompt(title, description));

        public virtual void ShowWaiting(bool block = true) => Thread.UI.Post(() => Dialogs.Current.ShowWaiting(block));

        public virtual void HideWaiting() => Thread.UI.Post(() => Dialogs.Current.HideWaiting());

        static T Wait<T>(Func<Task<T>> ask)
        {
            var task = Thread.UI.Run(ask);
            if (Thread.UI.IsRunning()) Thread.UI.RunQueuedWorkUntil(task);
            return task.GetAwaiter().GetResult();
        }
    }

    public static class DialogViewModel
    {
        public static DialogsViewModel Current => DialogsViewModel.Current;
    }
}
