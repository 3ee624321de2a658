/*
 * A nav bar page with no tabs. The body scroller sits under the nav bar and fills the rest of the
 * safe area.
 */
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace UI.Templates
{
    public class NavbarPageEmpty : NoTabs
    {
        protected async override Task AddViews()
        {
            await Add(SafeAreaContainer);
            await SafeAreaContainer.Add(NavBar);
            await SafeAreaContainer.Add(BodyScroller);
            await BodyScroller.Add(Body);
        }

        public async override Task OnPreRender()
        {
            await base.OnPreRender();

            // Example: a nav bar height of 50 plus a top inset of 20 gives Y = 70.
            BodyScroller.Y.BindTo(NavBarBackground.Height, SafeAreaContainer.Padding.Top, lens => lens.Sum());

            // Example: 800 − 20 − 30 − 50 = 700. Unlike Default, there is no tab height to
            // subtract.
            BodyScroller.Height.BindTo(SafeAreaContainer.Height,
                SafeAreaContainer.Padding.Top,
                SafeAreaContainer.Padding.Bottom,
                NavBarBackground.Height,
                lens => lens[0] - lens.Skip(1).Sum());

            // Any child on the left, such as a back button, adds the with-back-button class.
            if (NavBar.Left.CurrentChildren.Any())
                NavBar.CssClass += " with-back-button";
        }

        public override Color BackgroundColor
        {
            get => base.BackgroundColor;
            set => SafeAreaContainer.BackgroundColor = base.BackgroundColor = value;
        }
    }
}
