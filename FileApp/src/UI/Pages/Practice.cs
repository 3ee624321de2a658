namespace UI.Pages
{
    using System.Threading.Tasks;
    using Domain;
    using Olive;
    using Zebble;

    /// <summary>
    /// The practice tab: the review of due words, chat and scenarios; the chat's pro badge shows
    /// when a basic user has reached the free limit.
    /// </summary>
    [CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Practice/Practice.zbl")]
    class Practice : ScrollableNavBarPageWithTabs, ITemplate<VM.Pages.Practice>
    {
        public VM.Pages.Practice Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Practice>();

        /// <summary>
        /// The pages of this namespace open the practice tab by this name.
        /// </summary>
        public static Task Launch() => VM.Pages.Practice.Launch();

        /// <summary>
        /// Identifies the data the practice shows; null asks for a full reload.
        /// </summary>
        public static string DataSourceVersion;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            NavBar.Title = "Practice";

            await Body.AddRange(new View[]
            {
                await Option("Review", "Review the words that are due today.", () => Model.TapReview(),
                    new Bold { Id = "DueText" }.Bind("Text", () => Model.DueText)),
                await Option("AI Chat", "Practise with Lexi, your AI buddy.", () => Model.TapFantasy(),
                    new ProBadge().Bind("Ignored", () => Model.ChatProBadge, x => !x)),
                await Option("Scenarios", "Learn words in real-life conversations.", () => Model.TapScenarios(), null)
            });
        }

        static async Task<View> Option(string title, string description, System.Func<Task> tapped, View badge)
        {
            var titles = new Stack();
            await titles.AddRange(new View[]
            {
                new Bold { Text = title, Translate = true },
                new Info { Text = description, Translate = true, TextAlignment = Alignment.Left }
            });

            var row = new Row();
            await row.Add(titles);
            if (badge != null) await row.Add(badge);

            var frame = new ContentFrame().On(x => x.Tapped, tapped).Set(x => x.Style.Margin.Bottom(15f));
            await frame.Add(row);
            return frame;
        }

        /// <summary>
        /// A slide of the practice's examples carousel; its size and text come from the styles.
        /// </summary>
        public class ExampleTemplate : Stack { }
    }
}
