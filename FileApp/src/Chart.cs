/*
 * Renders a bar chart by filling an HTML template into a WebView. Assigning Source before the
 * chart is rendered defers the work until Rendered fires. After rendering, Source is serialized
 * with camelCase property names into the #CHARTDATA# placeholder, and #DARK# is filled according
 * to the session theme. The nested TheSource types define the JSON shape. Periods are hidden from
 * the JSON and reach the chart as Data and Labels, both ordered by period Index. Colors are
 * written as their string form.
 */
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using Olive;
using Zebble;

class Chart : Canvas
{
    WebView WebView = new WebView { Enabled = false }.Height(100.Percent()).Width(Length.AutoStrategy.Container);

    public Chart() => this.Size(Zebble.Length.AutoStrategy.Container);

    public TheSource Source
    {
        set
        {
            // Before rendering, the setter re-runs itself once Rendered fires, so a value assigned
            // early is not lost. A null value after rendering leaves the current chart unchanged.
            if (IsRendered())
            {
                if (value == null) return;
                // #DARK# becomes "dark-mode" when the session is dark; otherwise the placeholder
                // is removed.
                WebView.Html = Domain.WordTemplateExtension.GetFile("html/barchart.html").Replace("#CHARTDATA#", JsonConvert.SerializeObject(value, new JsonSerializerSettings
                {
                    ContractResolver = new DefaultContractResolver { NamingStrategy = new CamelCaseNamingStrategy() }
                })).Replace("#DARK#", "dark-mode".OnlyWhen(Domain.Session.IsDark));
            }
            else Rendered.Handle(() => Source = value);
        }
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Add(WebView);
    }

    public class TheSource
    {
        public class TheDataset
        {
            public int Index { get; set; }
            public string Label { get; set; }

            /// <summary>
            /// Excluded from the JSON; the period values reach the template only through Data and,
            /// via the parent, Labels.
            /// </summary>
            [JsonIgnore]
            public Domain.DailyPoints.Period[] Periods { get; set; }

            /// <summary>
            /// Values are sorted by period Index, so the order of the Periods array does not
            /// matter; Labels below uses the same order.
            /// </summary>
            public string[] Data => Periods.OrderBy(x => x.Index).Select(x => x.ToString()).ToArray();
            public TheOptions Options { get; set; }

            public class TheOptions
            {
                public string IdealTitle { get; set; }
                public float IdealValue { get; set; }
                public float DangerValue { get; set; }

                [JsonConverter(typeof(ColorConverter))]
                public Color IdealColor { get; set; }

                [JsonConverter(typeof(ColorConverter))]
                public Color WarningColor { get; set; }

                [JsonConverter(typeof(ColorConverter))]
                public Color DangerColor { get; set; }
            }

            class ColorConverter : JsonConverter<Color>
            {
                /// <summary>
                /// Only serialization is supported; reading a chart source back from JSON throws.
                /// </summary>
                public override Color ReadJson(JsonReader reader, System.Type objectType, Color existingValue, bool hasExistingValue, JsonSerializer serializer) => throw new System.NotSupportedException();

                public override void WriteJson(JsonWriter writer, Color value, JsonSerializer serializer) => writer.WriteValue(value.ToString());
            }
        }

        /// <summary>
        /// Empty when there is no dataset. The titles use the same Index ordering as Data, so label
        /// i always matches value i.
        /// </summary>
        public string[] Labels => (Dataset?.Periods.OrderBy(x => x.Index).Select(x => x.Title)).OrEmpty().ToArray();
        public float Max { get; set; }

        /// <summary>
        /// Hidden from the JSON so the dataset is written once, inside Datasets.
        /// </summary>
        [JsonIgnore]
        public TheDataset Dataset
        {
            // Datasets is assigned only by this setter, so it is null or a one-element array, and
            // SingleOrDefault returns that element or null.
            get => Datasets?.SingleOrDefault();
            set => Datasets = [value];
        }

        public TheDataset[] Datasets { get; private set; }
    }
}
