/*
 * Popup for editing one reminder that returns the reminder's time when closed. OK enables the
 * reminder with the chosen time and saves it. Closing turns off a reminder that was active and
 * saves that change.
 */
namespace VM.Pages;

using Domain;
using Zebble;
using Olive;
using System;
using System.Threading.Tasks;

class ReminderPopUp : PopUpScreen<ReminderPopUp, TimeSpan>
{
    public Bindable<string> Icon => Reminder.Get(x => "Images/ReminderIcons/" + x.Icon);
    public Bindable<string> ReminderTitle => Reminder.Get(x => x.Title);
    public Bindable<TimeSpan> ReminderTime => Reminder.Get(x => x.Time);
    /// <summary>
    /// A reminder counts as set only if it is enabled and its time is greater than zero.
    /// </summary>
    public Bindable<bool> HasReminder => Reminder.Get(x => x.Enabled && x.Time.TotalSeconds > 0);

    public readonly Bindable<Reminder> Reminder = new Bindable<Reminder>();

    public static Task<TimeSpan> Launch(Reminder reminder = null)
    {
        return ShowPopUpWithResult(x =>
        {
            x.Reminder.Set(reminder);
        });
    }

    public async Task TapClose()
    {
        if (HasReminder)
        {
            Reminder.Value.Enabled = false;
            await SaveChanges();
        }

        await Close();
    }

    public async Task TapOk(TimeSpan value)
    {
        Reminder.Value.Enabled = true;
        Reminder.Value.Time = value;

        await SaveChanges();
        await Close();
    }

    async Task SaveChanges()
    {
        Dialogs.ShowWaiting();
        await Reminder.Value.Save();
        Dialogs.HideWaiting();
    }

    /// <summary>
    /// Always returns the reminder's current time, including when the popup was closed without
    /// choosing one.
    /// </summary>
    Task Close() => HidePopUpWithResult(Reminder.Value.Time);
}
