/*
 * A popup page template that nests SafeArea, then a PageContainer stack, then a HeaderRow stack
 * and a scroll view wrapping the Body stack. HeaderRow and Body are the public places for content.
 */
using System.Threading.Tasks;
using Zebble;

namespace UI.Templates
{
    [PopupPage]
    public class Modal : Zebble.Page
    {
        public Stack Body;
        public Stack HeaderRow;
        public Stack PageContainer;
        /// <summary>
        /// Created when the field is initialised, so it already exists before InitializeFromMarkup
        /// adds it.
        /// </summary>
        public ScrollView BodyScroller = new ScrollView().Id("BodyScroller");
        public SafeArea SafeAreaContainer = new SafeArea();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // Clears the bottom padding so only the top inset applies.
            SafeAreaContainer.Padding(bottom: 0);
            await Add(SafeAreaContainer);
            await SafeAreaContainer.Add(PageContainer = new Stack());

            await PageContainer.Add(HeaderRow = new Stack().Id("HeaderRow"));

            await PageContainer.Add(BodyScroller);
            await BodyScroller.Add(Body = new Stack().Id("Body"));
        }

        public string Title { get => string.Empty; set { } }
    }
}
