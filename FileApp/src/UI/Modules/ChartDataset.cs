/*
 * Writes one chart dataset as text: its options followed by its periods. The periods are ordered
 * by descending Index and joined with commas.
 */
using static Domain.DailyPoints;
using Olive;
using System;
using System.Linq;

namespace UI.Modules
{
    class ChartDataset
    {
        public int Index { get; set; }
        public string Label { get; set; }
        public Period[] Data { get; set; }

        public ChartDatasetOptions Options { get; set; }

        public override string ToString()
        {
            return $@"{{ ""options"":{Options}, ""data"":[{GetDataString()}]}}";
        }

        string GetDataString() => Data.OrderByDescending(p => p.Index).ToString(",");
    }
}
