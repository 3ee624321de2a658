/*
 * Fills the reminders grid with one time selector per reminder, skipping custom ones, from a
 * reminder list loaded now and again on each page revisit.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI.Modules
{
    partial class PracticeReminders : Stack
    {
        readonly Bindable<Reminder[]> Model = new Bindable<Reminder[]>();

        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            await NowAndOnPageRevisiting(() => { Model.Value = Reminder.GetReminders(); });

            var count = 0;
            foreach (var reminder in Model.Value)
            {
                if (reminder.Stage == ReminderTime.Custom) continue;

                // A width-5 spacer precedes every second selector, so three columns give rows of
                // selector, spacer, selector, e.g. counts 0 to 3 fill two rows.
                if (count % 2 == 1)
                    await RemindersContainer.Add(new Canvas().Width(5));

                var selector = new SelectReminderTime(reminder);
                await RemindersContainer.Add(selector);
                count++;
            }
        }
    }
}
