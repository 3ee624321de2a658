/*
 * Six reminder moments, from Wakeup through Bed, declared in that order.
 */
using Zebble;

namespace Domain
{
    public enum ReminderTime
    {
        Wakeup,
        Breakfast,
        SchoolWork,
        Lunch,
        Home,
        Bed
    }
}
