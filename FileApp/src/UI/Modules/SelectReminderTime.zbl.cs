/*
 * Shows one reminder as a tappable tile with an animation and a shortened question title. Tapping
 * opens ReminderPopup, stores the returned time on the reminder and refreshes the tile's CSS
 * class.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI.Modules
{
    partial class SelectReminderTime : Stack
    {
        readonly Reminder Reminder;

        public SelectReminderTime(Reminder reminder)
        {
            Reminder = reminder;
        }

        public string GetAnimation() => "Reminder/" + Reminder.Animation;

        public async Task OnSelectTime()
        {
            var time = await Nav.ShowPopUp<UI.Pages.ReminderPopup, TimeSpan>(new { Reminder });
            Reminder.Time = time;
            // The tile gets the "active" class only when the reminder is enabled and its time is
            // above zero, so a returned zero time clears it.
            await SetCssClass(ButtonCssClass());
        }

        bool IsSelected() => Reminder.Enabled && Reminder.Time.TotalSeconds > 0;

        string GetTitle() => GetShortText() + "?";

        string GetShortText()
        {
            // Three known titles map to shorter labels; any other title is shown unchanged.
            switch (Reminder.Title)
            {
                case "On my way to school/work": return "Way to work or school";
                case "When I wake up in bed": return "Just woke up";
                case "On my way back home": return "Way back home";
                default: return Reminder.Title;
            }
        }

        string ButtonCssClass() => "active".OnlyWhen(IsSelected());
    }
}
