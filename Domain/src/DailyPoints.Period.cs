using Olive;

namespace Domain
{
    partial class DailyPoints
    {
        partial struct Period
        {
            /// <summary>
            /// The period's label for a chart bar: the title, with the subtitle (e.g. the month's
            /// year) on a second line.
            /// </summary>
            public string Name => Subtitle.HasValue() ? Title + "<br/>" + Subtitle : Title;
        }
    }
}
