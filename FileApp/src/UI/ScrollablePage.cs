/*
 * Lays out the page as a safe area holding a sticky scroller that wraps the body, without calling
 * the base layout.
 */
namespace UI
{
    using System.Threading.Tasks;

    internal abstract class ScrollablePage : BasePage
    {
        public readonly VStickyScroll Scroller = new();

        protected override async Task AddViews()
        {
            await Add(SafeArea);
            await SafeArea.Add(Scroller);

            await Scroller.Add(Body.Height(0));
        }
    }
}
