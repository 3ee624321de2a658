/*
 * Holds threshold values, colors and a title for a chart dataset, and ToString writes them by hand
 * as a JSON-style object using the invariant culture, so decimals always use a dot.
 */
using Zebble;

namespace UI.Modules
{
    class ChartDatasetOptions
    {
        public float IdealValue { get; set; }
        public float DangerValue { get; set; }
        public Color IdealColor { get; set; }
        public Color WarningColor { get; set; }
        public Color DangerColor { get; set; }
        public string IdealTitle { get; set; }
        public override string ToString()
        {
            // F1 keeps one decimal place, so a DangerValue of 72.46 is written as 72.5.
            return System.FormattableString.Invariant($"{{\"IdealTitle\":\"{IdealTitle}\", \"IdealValue\":{IdealValue:F1},\"DangerValue\":{DangerValue:F1},\"IdealColor\":\"{IdealColor}\",\"WarningColor\":\"{WarningColor}\",\"DangerColor\":\"{DangerColor}\"}}");
        }

    }
}
