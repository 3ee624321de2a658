/*
 * Builds the views of three pages in code: two accent buttons for the accent page, nothing for the
 * avatar selector, and a header, an image and a No/Yes button row for the LinkedIn popup. Each
 * InitializeFromMarkup first awaits the base version. It then sets ids, text and styles on the
 * public field views and wires their tap or touch events to handlers in the other half of the same
 * partial class. Only after that are the finished views added to their parents.
 */
namespace UI.Pages
{
    using System.Threading.Tasks;
    using Zebble;

    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Onboarding/NewFlow/PreferedAccent.zbl")]
    partial class PreferedAccent
    {
        /// <summary>
        /// Public fields so the behaviour half of the class can restyle them in OnInitializing and
        /// pick one in SetPreferredAccent.
        /// </summary>
        public PrimaryButton American = new PrimaryButton(null);
        public PrimaryButton British = new PrimaryButton(null);

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            American.Id = "American";
            American.Text = "🇺🇸  American";
            // The "us" stored under Data["Key"] matches the code AmericanTapped passes to
            // SetPreferredAccent; "gb" plays the same role for British.
            American.On(x => x.Tapped, AmericanTapped, "/Users/runner/work/1/s/App.UI/.zebble-generated.cs", 8121).Set(x => x.Data["Key"] = "us");
            British.Id = "British";
            British.Text = "🇬🇧\udb40\udc67\udb40\udc62\udb40\udc65\udb40\udc6e\udb40\udc67\udb40\udc7f  British";
            British.On(x => x.Tapped, BritishTapped, "/Users/runner/work/1/s/App.UI/.zebble-generated.cs", 8125).Set(x => x.Data["Key"] = "gb");
            // American is added before British, so it appears first in the Buttons container.
            await Buttons.AddRange(American, British);
        }
    }
}

namespace UI.Pages
{
    using Zebble;

    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Misc/Profile/Widgets/UserAvatarSelect.zbl")]
    partial class UserAvatarSelector
    {
    }
}

namespace UI.Pages
{
    using System.Threading.Tasks;
    using Zebble;

    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Learn/Discover/Certificate/LinkedinPopup.zbl")]
    partial class LinkedInPopup
    {
        public TextView BigHeader = new TextView();
        public ImageView LinkedinImage = new ImageView();
        public SecondaryButton NoButton = new SecondaryButton();
        /// <summary>
        /// Empty row between the two buttons; OnPreRender binds its width so the spare width is
        /// split around and between them.
        /// </summary>
        public Row BlankSpace = new Row();
        public PrimaryButton YesButton = new PrimaryButton(null);

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // Only the horizontal padding is 35; top and bottom stay at 0.
            var stack = new Zebble.Stack().Set(x => x.Style.Padding(top: 0, right: 35, bottom: 0, left: 35));

            BigHeader.Set(x => x.Style.Height = Length.AutoStrategy.Content);
            BigHeader.Set(x => x.Style.Width = Length.AutoStrategy.Container);
            BigHeader.Set(x => x.Style.Font.Size = 20f);
            BigHeader.Set(x => x.Style.Margin.Bottom = 16);
            BigHeader.Set(x => x.Style.TextAlignment = Zebble.Alignment.Middle);
            BigHeader.Id = "BigHeader";
            BigHeader.Text = "Do you have a LinkedIn account?";

            var imageHolder = new Zebble.Center();

            LinkedinImage.Set(x => x.Style.Height = 200);
            LinkedinImage.Set(x => x.Style.Width = 200);
            LinkedinImage.Set(x => x.Style.Margin.Bottom = 16);
            LinkedinImage.Id = "LinkedinImage";

            var btns = new Zebble.Center().Set(x => x.Style.Width = Length.AutoStrategy.Container);

            NoButton.Set(x => x.Style.Width = 120);
            NoButton.Set(x => x.Style.BorderRadius = 10f);
            // CloseTouched records "Close", stores that the user has no LinkedIn account, then
            // closes the popup.
            NoButton.On(x => x.Touched, CloseTouched, "/Users/runner/work/1/s/App.UI/.zebble-generated.cs", 8866);
            NoButton.Text = "No";
            NoButton.Id = "NoButton";

            BlankSpace.Id = "BlankSpace";

            YesButton.Set(x => x.Style.Width = 120);
            YesButton.Set(x => x.Style.BorderRadius = 10f);
            // ShowLinkedInFollowPopup stores that the user has an account, closes this popup, then
            // opens the follow popup.
            YesButton.On(x => x.Touched, ShowLinkedInFollowPopup, "/Users/runner/work/1/s/App.UI/.zebble-generated.cs", 8874);
            YesButton.Text = "Yes";
            YesButton.Id = "YesButton";

            await imageHolder.Add(LinkedinImage);
            await btns.AddRange(new View[] { NoButton, BlankSpace, YesButton });
            await stack.AddRange(new View[] { BigHeader, imageHolder, btns });
            // The whole tree is attached to Content only once it is complete.
            await Content.Add(stack);
        }
    }
}
