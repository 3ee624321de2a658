/*
 * Builds the "My Progress" account page and its nested views, with every widget bound to a
 * `VM.Pages.MyAccount` view model obtained through `Zebble.Mvvm.ViewModel.The`.
 * `InitializeFromMarkup` first creates all views with their bindings and tap handlers, then nests
 * them bottom-up and attaches the finished tree to the nav bar and body. The page has a milestone
 * card, then a "Last 7 Days" box with two tabs whose `Selected` and `Ignored` bindings show either
 * the friends list or the nearby list. `PeopleList` renders each `Item` with `ItemView`, and
 * `NoPeople` fills an empty list.
 */
namespace UI.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Zebble;

    /// <summary>Auto-generated from Views/Misc/Profile/MyAccount.zbl</summary>
    [Zebble.CacheView, global::Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Misc/Profile/MyAccount.zbl")]
    internal class MyAccount : ScrollableNavBarPage, Zebble.ITemplate<VM.Pages.MyAccount>
    {
        /// <summary>
        /// The page's view model, shared by every binding below; the lambdas read it each time a
        /// bound value is evaluated.
        /// </summary>
        public VM.Pages.MyAccount Model = Zebble.Mvvm.ViewModel.The<VM.Pages.MyAccount>();

        /// <summary>
        /// Navigation goes through the view model's own `Launch`, so the page does not construct
        /// itself.
        /// </summary>
        public static Task Launch() => VM.Pages.MyAccount.Launch();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.NavBar.Title = "My Progress";
            var UpgradeButton1 = new UpgradeButton();
            var Spacer1 = new Spacer();
            // The whole milestone card stays out of layout while `MilestonesLoaded` is false,
            // because the converter turns false into `Ignored` = true.
            var Stack1 = new Zebble.Stack().Bind("Ignored", () => Model.MilestonesLoaded, x => !x)
                .Set(x => x.Style.Padding.Top(15f));
            var ContentFrame1 = new ContentFrame();
            // The card row is a fixed 140 high; the text stack and the 72-wide image column both
            // take the container height.
            var Row1 = new Row().Set(x => x.Style.Height = 140);
            var Stack2 = new Zebble.Stack().Set(x => x.Style.Height = Length.AutoStrategy.Container);
            // The "Next Milestone" caption is dropped when there is no next milestone, leaving
            // only the header, description and button.
            var Stack3 = new Zebble.Stack().Bind("Ignored", () => Model.NoNextMilestone);
            var Regular1 = new Regular
            {
                Text = "Next Milestone",
                Translate = true,
                Sm = true
            }.Bind("TextColor", () => Domain.SolveRioColors.Violet2.OrIfDark(Domain.SolveRioColors.Turquoise))
                .Set(x => x.Style.Margin.Bottom(15f));
            var Bold1 = new Bold { Translate = true }.Bind("Text", () => Model.MilestoneHeader)
                .Set(x => x.Style.Margin.Bottom(7.5f));
            var VStickyScroll1 = new VStickyScroll().Set(x => x.Style.Margin.Bottom(7.5f));
            var Light1 = new Light { Translate = true, Xs = true }.Bind("Text", () => Model.MilestoneDescription);
            var AccentButton1 = new AccentButton
            {
                Text = "Continue",
                Translate = true
            }.On(v => v.Tapped, () => Model.TapMilestones()).Set(x => x.Style.Width = Length.AutoStrategy.Content);
            var HGap1 = new HGap();
            // The image column width is fixed at 72 through a binding request whose lambda always
            // returns 72.
            var Stack4 = new Zebble.Stack().Set(x => x.Style.Height = Length.AutoStrategy.Container)
                .Set(x => x.Style.Width = new Length.BindingLengthRequest(() => 72f));
            // This spacer holds the vertical rule that links the two milestone images, so it only
            // appears when a next milestone exists.
            var Spacer2 = new Spacer().Bind("Ignored", () => Model.NoNextMilestone)
                .Set(x => x.Style.Height = Length.AutoStrategy.Container);
            var Center1 = new Center().Set(x => x.Style.Height = Length.AutoStrategy.Container);
            var VRule1 = new VRule { Thick = true }.Bind("BackgroundColor", () => Domain.SolveRioColors.Turquoise);
            // With a next milestone, the last milestone's image sits at the top centre above the
            // rule and the next one's image at the bottom; without one, the single image is
            // centred and drawn Xxl.
            var Floating1 = new Floating().Bind("TopCenter", () => Model.NoNextMilestone, x => !x)
                .Bind("Center", () => Model.NoNextMilestone);
            var MilestoneImage1 = new MilestoneImage().Bind("Of", () => Model.LastMilestoneImage)
                .Bind("Xxl", () => Model.NoNextMilestone);
            var Floating2 = new Floating { BottomCenter = true }.Bind("Ignored", () => Model.NoNextMilestone);
            var MilestoneImage2 = new MilestoneImage().Bind("Of", () => Model.NextMilestoneImage);
            var Bold2 = new Bold { Translate = true, Text = "Last 7 Days", TextAlignment = Alignment.Center }
                .Set(x => x.Style.Margin.Top(22.5f)).Set(x => x.Style.Margin.Bottom(15f));
            var ListBox1 = new ListBox().Set(x => x.Style.Margin.Bottom(15f));
            var Row2 = new Row();
            // Exactly one tab should be selected, because `IsFriendsSelected` and
            // `IsNearbysSelected` also decide which list stack below is ignored.
            var TabItem1 = new TabItem { Translate = true, Text = "Friends League" }.Bind("Selected", () => Model.IsFriendsSelected)
                .On(v => v.Tapped, () => Model.TapFriends());
            var TabItem2 = new TabItem { Translate = true, Text = "People Nearby" }.Bind("Selected", () => Model.IsNearbysSelected)
                .On(v => v.Tapped, () => Model.TapNearbys());
            var HRule1 = new HRule();
            // The friends stack is hidden while the nearby tab is selected, and the nearby stack
            // on the next lines is hidden while the friends tab is selected.
            var Stack5 = new Zebble.Stack().Bind("Ignored", () => Model.IsNearbysSelected);
            // `Source` is assigned once from the model's collection here, not bound, so the list
            // keeps that collection instance.
            var PeopleList1 = new PeopleList { Source = Model.Friends };
            // The empty-state view shows only when `HasFriends` is false; `NoPeople2` does the
            // same for `HasNearbys`.
            var NoPeople1 = new NoPeople().Bind("Ignored", () => Model.HasFriends);
            var Stack6 = new Zebble.Stack().Bind("Ignored", () => Model.IsFriendsSelected);
            var PeopleList2 = new PeopleList { Source = Model.Nearbys }.Bind("Ignored", () => Model.IsFriendsSelected);
            var NoPeople2 = new NoPeople().Bind("Ignored", () => Model.HasNearbys);
            // The note about the most active users shows only when there are nearby people to
            // explain.
            var Spacer3 = new Spacer().Bind("Ignored", () => Model.HasNearbys, x => !x);
            var Light2 = new Light { Translate = true, Text = "You see the most active users during the past 7 days. Practice more to be on top of the list!", TextAlignment = Alignment.Center, Xs = true };
            // "Add Friends" is offered under the friends tab and the country picker under the
            // nearby tab, following the same tab flags.
            var Center2 = new Center().Bind("Ignored", () => Model.IsNearbysSelected);
            var FittedSelectButton1 = new FittedSelectButton { Dense = true }.On(v => v.Tapped, () => Model.TapAddFriend())
                .Set(x => x.Prefix.Of = "user-plus")
                .Set(x => x.Label.Text = "Add Friends")
                .Set(x => x.Label.Translate = true);
            var Center3 = new Center().Bind("Ignored", () => Model.IsFriendsSelected);
            // The country button's label is bound to `ActiveCountryName`, so its content-sized
            // width has to follow name changes; `FittedSelectButton.OnPreRender` handles that.
            var FittedSelectButton2 = new FittedSelectButton { Dense = true }.Set(x => x.Label.Bind("Text", () => Model.ActiveCountryName))
                .On(v => v.Tapped, () => Model.TapChangeCountry()).Set(x => x.Label.Translate = true).Set(x => x.Suffix.Of = "chevron-down");

            // Children are attached to their containers innermost first, so each container is
            // complete before it is added to its parent.
            await Center1.Add(VRule1, false);
            await Stack3.Add(Regular1, false);
            await VStickyScroll1.Add(Light1, false);
            await Spacer2.Add(Center1, false);
            await Floating1.Add(MilestoneImage1, false);
            await Floating2.Add(MilestoneImage2, false);
            await Stack2.AddRange(new View[] { Stack3, Bold1, VStickyScroll1, AccentButton1 });
            await Stack4.AddRange(new View[] { Spacer2, Floating1, Floating2 });
            await Row1.AddRange(new View[] { Stack2, HGap1, Stack4 });
            await Spacer3.Add(Light2, false);
            await ContentFrame1.Add(Row1, false);
            await Row2.AddRange(new View[] { TabItem1, TabItem2 });
            await Stack5.AddRange(new View[] { PeopleList1, NoPeople1 });
            await Stack6.AddRange(new View[] { PeopleList2, NoPeople2, Spacer3 });
            await Stack1.Add(ContentFrame1, false);
            await ListBox1.AddRange(new View[] { Row2, HRule1, Stack5, Stack6 });
            await Center2.Add(FittedSelectButton1, false);
            await Center3.Add(FittedSelectButton2, false);
            await Spacer1.AddRange(new View[] { Stack1, Bold2, ListBox1, Center2, Center3 });
            // The upgrade button goes on the nav bar's right side, and the assembled content is
            // attached to the body last.
            await this.NavBar.Right.Add(UpgradeButton1, false);
            await this.Body.Add(Spacer1, false);
        }

        /// <summary>
        /// Lays out rows through `ItemView` with a fixed item size of 52, which matches the row's
        /// compact layout.
        /// </summary>
        [global::Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Misc/Profile/MyAccount.zbl")]
        public class PeopleList : CollectionView<VM.Pages.MyAccount.Item, MyAccount.ItemView>
        {
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                this.ItemSize = 52f;
            }
        }

        /// <summary>
        /// One leaderboard row: position, avatar, name, this week's minutes and a caret, followed
        /// by a rule.
        /// </summary>
        [global::Zebble.CacheView, global::Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Misc/Profile/MyAccount.zbl")]
        public class ItemView : Stack, Zebble.ITemplate<VM.Pages.MyAccount.Item>
        {
            /// <summary>
            /// Each row gets its own `Item` view model, separate from the page's model.
            /// </summary>
            public VM.Pages.MyAccount.Item Model = Zebble.Mvvm.ViewModel.The<VM.Pages.MyAccount.Item>();
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                // The row is tappable through `Model.Tap` only when it is not the current user's
                // row, since `Enabled` is bound to the negation of `IsCurrent`.
                var Spacer1 = new Spacer { Xs = true }.Bind("BackgroundColor", () => Model.BackgroundColor)
                    .Bind("Enabled", () => Model.IsCurrent, x => !x)
                    .On(v => v.Tapped, () => Model.Tap());
                var Row1 = new Row();
                // The position column is 30 wide and the progress column 50 wide, so numbers line
                // up across rows while the wrapping name takes the rest.
                var Middle1 = new Middle().Set(x => x.Style.Width = 30);
                var Bold1 = new Bold { TextAlignment = Alignment.Center }.Bind("Text", () => Model.Position);
                var HGap1 = new HGap { Sm = true };
                var Avatar1 = new Avatar { Default = true, Circle = true }.Bind("Path", () => Model.Avatar)
                    .Bind("FailedPlaceholderImagePath", () => Model.FailedPlaceholderImagePath)
                    .Bind("HasPro", () => Model.HasPro);
                var HGap2 = new HGap { Sm = true };
                var Middle2 = new Middle();
                var Regular1 = new Regular { Wrap = true }.Bind("Text", () => Model.DisplayName);
                var HGap3 = new HGap { Sm = true };
                var Middle3 = new Middle().Set(x => x.Style.Width = 50);
                var Bold2 = new Bold { TextAlignment = Alignment.Center }.Bind("Text", () => Model.CurrentWeekProgress);
                var Light1 = new Light { TextAlignment = Alignment.Center, Xs = true, Text = "min", Translate = true };
                var FittedMiddle1 = new FittedMiddle();
                // The caret is hidden on the current user's row, matching that row being disabled.
                var CaretIcon1 = new CaretIcon().Bind("Visible", () => Model.IsCurrent, x => !x);
                var HRule1 = new HRule();

                await Middle1.Add(Bold1, false);
                await Middle2.Add(Regular1, false);
                await Middle3.AddRange(new View[] { Bold2, Light1 });
                await FittedMiddle1.Add(CaretIcon1, false);
                await Row1.AddRange(new View[] { Middle1, HGap1, Avatar1, HGap2, Middle2, HGap3, Middle3, FittedMiddle1 });
                await Spacer1.Add(Row1, false);
                await this.AddRange(new View[] { Spacer1, HRule1 });
            }
        }

        /// <summary>
        /// Empty-list message: a centred image over two centred, translated lines of text.
        /// </summary>
        [global::Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Misc/Profile/MyAccount.zbl")]
        public class NoPeople : Spacer
        {
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                var Center1 = new Center();
                var SolveRioImage1 = new SolveRioImage { Path = "Images/Lexi/addfriend.png", Xxxxl = true };
                var Light1 = new Light
                {
                    Translate = true,
                    TextAlignment = Alignment.Center,
                    Text = "Learning in SolveRio is"
                };
                var Light2 = new Light
                {
                    Translate = true,
                    TextAlignment = Alignment.Center,
                    Text = "more fun with friends."
                };
                await Center1.Add(SolveRioImage1, false);
                await this.AddRange(new View[] { Center1, Light1, Light2 });
            }
        }

        /// <summary>
        /// Milestone icons default to extra-large circles; the `Xxl` binding on the last milestone
        /// image enlarges it when it stands alone.
        /// </summary>
        private class MilestoneImage : Icon
        {
            public MilestoneImage()
            {
                this.Xl().Circle();
            }
        }

        /// <summary>
        /// Framed box holding the tabs and lists, with a 1-unit `Shade1` border on every side.
        /// </summary>
        private class ListBox : Stack
        {
            public ListBox()
            {
                this.BackgroundColor(Domain.SolveRioColors.Frame)
                    .Border(all: 1, color: Domain.SolveRioColors.Shade1);
            }
        }

        /// <summary>
        /// A tab label whose look is set only through the write-only `Selected` property.
        /// </summary>
        private class TabItem : Bold
        {
            public bool Selected
            {
                set
                {
                    // A selected tab takes the same `Frame` background as `ListBox`, so it blends
                    // into the box; an unselected tab uses `Shade1` with a muted text colour that
                    // changes in dark mode.
                    this.BackgroundColor(value ? Domain.SolveRioColors.Frame : Domain.SolveRioColors.Shade1)
                        .TextColor(value ? Domain.SolveRioColors.Text : Domain.SolveRioColors.Eggplant3.OrIfDark(Domain.SolveRioColors.Dark6));
                }
            }
            public TabItem()
            {
                this.TextAlignment(Alignment.Center).Padding(all: 15);
            }
        }

        /// <summary>
        /// A select button sized to its content instead of stretching to fill the width.
        /// </summary>
        private class FittedSelectButton : SecondarySelectButton
        {
            public override bool Dense
            {
                set
                {
                    // Dense halves the vertical padding from 15 to 7.5, applied to both the button
                    // and its label so the total height shrinks evenly.
                    base.Dense = value;
                    this.Padding(vertical: value ? 7.5f : 15f);
                    this.Label.Padding(vertical: value ? 7.5f : 15f);
                }
            }
            public FittedSelectButton()
            {
                // Both the button and its label take their width from their content.
                this.Width(Length.AutoStrategy.Content);
                this.Label.Width(Length.AutoStrategy.Content).Padding();
            }
            public override async Task OnPreRender()
            {
                await base.OnPreRender();
                // After the base pre-render, the width is recalculated so the content-based size
                // matches the label's current text, such as a bound country name.
                Width.Update();
            }
        }
    }
}
