/*
 * Lists daily, weekly and monthly ranges; Daily is the default zero value.
 */
using Zebble;

namespace Domain
{
    public enum DateRangeType
    {
        Daily,
        Weekly,
        Monthly
    }
}
