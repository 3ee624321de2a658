/*
 * A header with a line of text above a row that shows a formatted word count followed by " words",
 * placed between two spacer canvases. If no title has been set, Title falls back to "You need to
 * know" just before rendering.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;

namespace UI.Modules
{
    public partial class WordsCountHeader : Stack
    {
        public SolveRioTextView TopText = new SolveRioTextView();
        public TextView CountText = new TextView();
        public SolveRioTextView WordsText = new SolveRioTextView();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            ClipChildren = false;

            TopText.Id = "TopText";
            TopText.CssClass = "TextPrimary";

            var countRow = new Row { CssClass = "WordCountRow" };
            // Empty canvases on either side of the count and its label within the row.
            var leftSpacer = new Canvas();

            CountText.Id = "CountText";
            CountText.CssClass = "CountText";
            CountText.Set(x => x.Style.Width = Length.AutoStrategy.Content);

            WordsText.Id = "WordsText";
            WordsText.Translate = true;
            WordsText.Text = " words";
            WordsText.CssClass = "TextPrimary";
            WordsText.Set(x => x.Style.Width = 75)
                .Set(x => x.Style.Padding.Top = 5);

            var rightSpacer = new Canvas();

            await countRow.AddRange(new View[] { leftSpacer, CountText, WordsText, rightSpacer });
            await AddRange(new View[] { TopText, countRow });
        }

        /// <summary>
        /// Write-only; 12345 is shown as "12,345" in an English culture.
        /// </summary>
        public int Count { set => CountText.Text = $"{value:n0}"; }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            // Or keeps a title that was already set and uses the default only when the current
            // text is empty.
            Title = Title.Or("You need to know");
        }

        public string Title
        {
            get => TopText.Text;
            set
            {
                // Translation is switched on with every set, so titles set from code are
                // translated just like the default.
                TopText.Translate = true;
                TopText.Text = value;
            }
        }
    }
}
