/*
 * Builds a "Get Social" home section: a title above a framed panel with two tabs that switch
 * between a friends list and a people-nearby list. Tab highlighting, which list shows and the
 * empty-state placeholders are all bound to the view model's properties, and tapping a tab calls
 * back into the model. Each view is created first, then nested from the inside out with awaited
 * adds.
 */
#pragma warning disable
using System;
using Zebble;
using Domain;
using UI.Shared;
namespace UI.Pages;

[global::Zebble.Services.Css.SourceCode("Views/Home/FriendsAndPeopleComponent.zbl")]
[global::Olive.EscapeGCop("Auto-generated")]
[global::Zebble.CacheView]
class FriendsAndPeopleComponent : Zebble.Stack, global::Zebble.ITemplate<VM.Pages.FriendsAndPeopleComponent>
{
	public VM.Pages.FriendsAndPeopleComponent Model = Zebble.Mvvm.ViewModel.The<VM.Pages.FriendsAndPeopleComponent>();

	protected override async global::System.Threading.Tasks.Task InitializeFromMarkup()
	{
		await base.InitializeFromMarkup();
		/* Stylesheet & Layout */
		Style.Margin.Bottom(10);
		HomePageTitle __homePageTitle1 = new HomePageTitle
		{
			Text = "Get Social",
			Desc = "Compete with friends, and community legends!"
		};
		ContentFrame __contentFrame1 = new ContentFrame
		{
			Edge = true
		}
		.Set(x =>
		{
			x.Style.Padding(0);
		});
		Row __row1 = new Row();
		TabItem __friendsTab = new TabItem
		{
			Text = "Friends League",
			Translate = true
		}
		.Bind("Selected", () => Model.IsFriendsSelected)
		.On(x => x.Tapped, () => Model.TapFriends());
		TabItem __nearbyTab = new TabItem
		{
			Text = "People Nearby",
			Translate = true
		}
		.Bind("Selected", () => Model.IsNearbysSelected)
		.On(x => x.Tapped, () => Model.TapNearbys());
		HRule __hRule1 = new HRule();
		// The friends container is ignored while the nearby tab is selected, so only one tab's
		// content takes part in layout.
		Center __center1 = new Center().Bind("Ignored", () => Model.IsNearbysSelected);
		// The converter inverts HasFriends, so the list is ignored when there are no friends;
		// Source is assigned once rather than bound.
		PeopleList __peopleList1 = new PeopleList
		{
			Source = Model.Friends
		}.Bind("Ignored", () => Model.HasFriends, x => !x);
		// This placeholder sits outside the friends container, so only HideNoFriends controls it,
		// not the selected tab.
		NoPeople __noPeople1 = new NoPeople().Bind("Ignored", () => Model.HideNoFriends);
		Center __center2 = new Center().Bind("Ignored", () => Model.IsFriendsSelected);
		PeopleList __peopleList2 = new PeopleList
		{
			Source = Model.Nearbys
		}.Bind("Ignored", () => Model.HasNearbys, x => !x);
		NoPeople __noPeople2 = new NoPeople().Bind("Ignored", () => Model.HideNoNearbys);
		await __row1.AddRange(__friendsTab, __nearbyTab);
		await __center1.Add(__peopleList1);
		await __center2.Add(__peopleList2);
		// The argument order sets the vertical order: tabs, rule, friends content and placeholder,
		// then nearby content and placeholder.
		await __contentFrame1.AddRange(__row1, __hRule1, __center1, __noPeople1, __center2, __noPeople2);
		await AddRange(__homePageTitle1, __contentFrame1);
	}

	class TabItem : Zebble.Bold
	{
		/// <summary>
		/// Selected is write-only and just restyles the tab; unselected text switches to a darker
		/// shade in dark mode.
		/// </summary>
		public bool Selected { set => this.BackgroundColor(value ? SolveRioColors.Frame : SolveRioColors.Shade1).TextColor(value ? SolveRioColors.Text : SolveRioColors.Eggplant3.OrIfDark(SolveRioColors.Dark6)); }
		public TabItem () : base (null) => this.TextAlignment(Zebble.Alignment.Middle).Sm().Padding(12);
	}
}
