/*
 * A word's action state: none, decided or looked up; None is the default.
 */
using Zebble;

namespace Domain
{
    public enum WordActionToday
    {
        None,
        Decided,
        LookedUp,
    }
}
