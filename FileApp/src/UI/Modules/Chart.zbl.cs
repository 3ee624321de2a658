/*
 * Hosts a WebView with input disabled that draws a bar chart from an HTML template. Load stores
 * the datasets and labels and builds an object literal from them and MaxValue. It substitutes that
 * object, plus a dark-mode class when the session is dark, into placeholders in the template.
 * OnInitializing must have run first, since Load writes to the WebView it creates.
 */
using Domain;
using Olive;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using UI;

namespace UI.Modules
{
    class Chart : Canvas
    {
        public WebView WebView;
        public float MaxValue;
        IEnumerable<ChartDataset> Dataset { get; set; }
        Dictionary<int, string> Labels { get; set; }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            WebView = new WebView { Enabled = false }.Height(100.Percent()).Width(Length.AutoStrategy.Container);
            await Add(WebView);
        }

        public void Load(IEnumerable<ChartDataset> dataset, Dictionary<int, string> labels)
        {
            Dataset = dataset;
            Labels = labels;

            var html = WordTemplateExtension.GetFile("Html/barchart.html");
            WebView.Html = html.Replace("#CHARTDATA#", GetChartDate())
                               .Replace("#DARK#", "dark-mode".OnlyWhen(Session.IsDark));
        }

        /// <summary>
        /// MaxValue uses the invariant culture, so 12.5 is written as "12.5" and never "12,5".
        /// </summary>
        string GetChartDate() => $@"{{ ""labels"": [{GetLabelsString()}], ""max"":{MaxValue.ToString(System.Globalization.CultureInfo.InvariantCulture)}, ""datasets"": [{GetDatasetString()}] }}";
        /// <summary>
        /// Labels come out in descending key order, so keys 1, 2 and 3 give the values for 3, 2 and
        /// 1, each wrapped in double quotes.
        /// </summary>
        string GetLabelsString() => Labels.OrderByDescending(p => p.Key).Select(p => "\"" + p.Value + "\"").ToString(",");
        string GetDatasetString() => Dataset.OrderBy(p => p.Index).Select(p => p.ToString()).ToString(",");
    }
}
