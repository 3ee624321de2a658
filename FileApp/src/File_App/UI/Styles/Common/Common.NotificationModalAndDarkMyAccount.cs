/*
 * Declares CSS rule classes that style a notification popup and, in dark mode, the user-detail
 * area of an account page. Each rule pairs a Matches method with an Apply method. Matches walks
 * upward from a candidate view through its ancestors and returns false as soon as one selector
 * step is missing. Apply writes fixed style values onto the view's Css and returns an already
 * completed task. Descendant steps in a selector become upward searches by type, id or class, and
 * the '>' step becomes a check on an immediate parent. The rules share no state, and most dark
 * styles appear twice, once for a '.dark-mode' ancestor and once for a Page in the 'dark'
 * pseudo-state, so either condition alone applies them.
 */
namespace File_App.UI.Styles.Common
{
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	using Olive;
	using File_App.UI;
	using Zebble.Device;
	
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("", "NotificationModal #Animatable")]
	[CssBody("position: absolute; z-index: 1; height: calc(\"view.Parent.Height, ph => ph - 45\"); padding-top: 5px;")]
	class NotificationModalAnimatableCssRule : CssRule
	{
		/// <summary>
		/// Only a NotificationModal somewhere above the view is required; the view's own id is not
		/// tested in this method.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{ 
			view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View view)
		{
			// The binding keeps the height tied to the parent's height minus 45, so a parent 600
			// high gives 555 and later parent resizes carry through. view.Parent must be set when
			// Apply runs, or this line throws a NullReferenceException.
			view.Css.Height = new Length.BindingLengthRequest(view.Parent.Height, ph => ph - 45);
			view.Css.Padding.Top = 5;
			view.Css.Absolute = true;
			// Together with absolute positioning, z-index 1 orders the panel above siblings with a
			// lower z-index.
			view.Css.ZIndex = 1;
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:26", "NotificationModal #Animatable #Arrow")]
	[CssBody("width: 10px; height: 10px; rotation: 45; background-color: #D3D6E1; position: absolute; left: calc(\"view.Parent.Width, pw => pw - 85\");")]
	class NotificationModalAnimatableArrowCssRule : CssRule
	{
		/// <summary>
		/// Steps are checked inner to outer: first an ancestor with id Animatable, then a
		/// NotificationModal above that one. A modal with no Animatable between it and the view
		/// does not match.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{ 
			view = CssEngine.FindParentById(view, "Animatable");
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View view)
		{
			view.Css.Height = 10;
			view.Css.Width = 10;
			// A 10 by 10 square rotated 45 degrees shows as a diamond, which is the shape this
			// arrow uses.
			view.Css.Rotation = 45;
			view.Css.BackgroundColor = "#D3D6E1";
			view.Css.Absolute = true;
			// The horizontal offset follows the parent's width minus 85. For a parent 375 wide the
			// arrow sits at X 290, so it stays a fixed distance from the right edge as the width
			// changes.
			view.Css.X = new Length.BindingLengthRequest(view.Parent.Width, pw => pw - 85);
			
			return Task.CompletedTask;
		}
	}
 
	/// <summary>
	/// Styles the white panel that holds the notification list, inside the same Animatable panel as
	/// the arrow.
	/// </summary>
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:99", "NotificationModal #Animatable #Container")]
	[CssBody("background-color: white; position: absolute; top: 10px; padding: 10px; border: 2px solid #D3D6E1; margin: 15px; z-index: 1;")]
	class NotificationModalAnimatableContainerCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			view = CssEngine.FindParentById(view, "Animatable");
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View view)
		{
			// This Padding call and the Margin call below carry the single values 10 and 15 from
			// "padding: 10px" and "margin: 15px" in the CssBody.
			view.Css.Padding(10, null, null, null, null, null, null);
			view.Css.Margin(15, null, null, null, null, null, null);
			view.Css.BackgroundColor = Colors.White;
			view.Css.Absolute = true;
			// Because the container is absolutely positioned, "top: 10px" becomes a direct Y
			// offset of 10.
			view.Css.Y = 10;
			// The border is 2 wide and uses the same color as the arrow's background.
			view.Css.Border = new Border(2, "#D3D6E1");
			view.Css.ZIndex = 1;
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("", "NotificationModal #Animatable #Container ListView")]
	[CssBody("margin-bottom: 0;")]
	class NotificationModalAnimatableContainerListViewCssRule : CssRule
	{
		/// <summary>
		/// There are three ancestor steps, innermost first: Container, then Animatable, then the
		/// modal type.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{ 
			view = CssEngine.FindParentById(view, "Container");
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Animatable");
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View untypedView)
		{
			// The cast assumes the matched view is a ListView. Matches checks only ancestors, so a
			// view of another type reaching Apply would raise an InvalidCastException.
			var view = ((Zebble.ListView)untypedView);
			view.Css.Margin.Bottom = 0;
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:26", "NotificationModal #Animatable #Container ListView ListViewItem")]
	[CssBody("height: calc(\"Content\"); padding: 10px; border: 0;")]
	class NotificationModalAnimatableContainerListViewListViewItemCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			view = CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Container");
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Animatable");
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View untypedView)
		{
			var view = ((Zebble.ListViewItem)untypedView);
			// The Content strategy comes from calc("Content") and sizes each item's height to what
			// it holds.
			view.Css.Height = Length.AutoStrategy.Content;
			view.Css.Padding(10, null, null, null, null, null, null);
			// Borders are cleared on every matching item. The separated rule below then adds a top
			// line only to items in that pseudo-state.
			view.Css.Border = 0;
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:101", "NotificationModal #Animatable #Container ListView ListViewItem:separated")]
	[CssBody("border-top: 1px #EFF2F8;")]
	class NotificationModalAnimatableContainerListViewListViewItemSeparatedCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			// Unlike the earlier rules, this one tests the view itself first. It must be a
			// ListViewItem whose pseudo-state contains "separated", and only then does the
			// ancestor walk run.
			if (!(view is Zebble.ListViewItem && view.PseudoCssState.ContainsWholeWord("separated", true))) return false;
			
			view = CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Container");
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Animatable");
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View untypedView)
		{
			var view = ((Zebble.ListViewItem)untypedView);
			// Only the top edge gets width 1, so a separated item shows a thin line above its
			// content and none on the other sides.
			view.Css.Border = new Border{Top = 1, Color = "#EFF2F8"};
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("", "NotificationModal #Animatable #Container ListView ListViewItem TextView")]
	[CssBody("font-family: \"Poppins-Light.otf#Poppins\"; font-size: 12px; width: calc(\"Container\"); line-height: 20px;")]
	class NotificationModalAnimatableContainerListViewListViewItemTextViewCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			// The search starts at ListViewItem, then works out through ListView, Container,
			// Animatable and the modal, mirroring the selector read right to left.
			view = CssEngine.FindParentByType<Zebble.ListViewItem>(view);
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Container");
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Animatable");
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View untypedView)
		{
			// Apply casts to TextView because LineHeight is a TextView property rather than part
			// of Css.
			var view = ((Zebble.TextView)untypedView);
			// The Container strategy makes the text width follow the available width of its
			// container.
			view.Css.Width = Length.AutoStrategy.Container;
			view.Css.Font.Name = "Poppins-Light.otf#Poppins";
			view.Css.Font.Size = 12;
			view.LineHeight = 20;
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:26", "NotificationModal #Animatable #Container ListView ListViewItem ImageView")]
	[CssBody("width: 20px; height: 20px; padding: 5px; border-radius: 10px; margin-left: 10px;")]
	class NotificationModalAnimatableContainerListViewListViewItemImageViewCssRule : CssRule
	{
		/// <summary>
		/// This is the base style for item icons; the reject rule below adds a color and an image
		/// on top of these sizes.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{ 
			view = CssEngine.FindParentByType<Zebble.ListViewItem>(view);
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Container");
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Animatable");
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View untypedView)
		{
			var view = ((Zebble.ImageView)untypedView);
			view.Css.Height = 20;
			view.Css.Width = 20;
			view.Css.Padding(5, null, null, null, null, null, null);
			view.Css.Margin.Left = 10;
			// A radius of 10 on a 20 by 20 box is half its size, so the icon is drawn as a circle.
			view.Css.BorderRadius = 10;
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:103", "NotificationModal #Animatable #Container ListView ListViewItem ImageView.reject")]
	[CssBody("background-color: #FA1E64; background-image: url(\"Images/Icons/white/x.png\");")]
	class NotificationModalAnimatableContainerListViewListViewItemImageViewRejectCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			// The type test runs first, so HasClass is only called for image views. Both the
			// ImageView type and the "reject" class are required before any ancestor is checked.
			if (!(view is Zebble.ImageView) || !HasClass(view, "reject")) return false;
			
			view = CssEngine.FindParentByType<Zebble.ListViewItem>(view);
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<Zebble.ListView>(view);
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Container");
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Animatable");
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View untypedView)
		{
			var view = ((Zebble.ImageView)untypedView);
			// This only sets the background color and image. Size, padding and radius come from
			// the base icon rule above, which also matches these views.
			view.Css.BackgroundColor = "#FA1E64";
			view.Css.BackgroundImagePath = "Images/Icons/white/x.png";
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("", "NotificationModal #Animatable #Container #Loading")]
	[CssBody("text-align: center; color: #595959; font-size: 12px; padding: 20px;")]
	class NotificationModalAnimatableContainerLoadingCssRule : CssRule
	{
		/// <summary>
		/// Only the Container, Animatable and modal ancestors are checked, not the Loading id on
		/// the view itself.
		/// </summary>
		public override bool Matches(Zebble.View view)
		{ 
			view = CssEngine.FindParentById(view, "Container");
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "Animatable");
			if (view is null) return false;
			
			view = CssEngine.FindParentByType<global::UI.Modules.NotificationModal>(view);
			if (view is null) return false;
			
			return true;
		}
		
		/// <summary>
		/// The text settings are applied through the base View's Css, so no cast is needed here.
		/// </summary>
		public override Task Apply(Zebble.View view)
		{
			view.Css.Font.Size = 12;
			view.Css.Padding(20, null, null, null, null, null, null);
			view.Css.TextAlignment = Zebble.Alignment.Center;
			view.Css.TextColor = "#595959";
			
			return Task.CompletedTask;
		}
	}
 
	/// <summary>
	/// This rule has a twin below that applies the same white text when the page is in the 'dark'
	/// pseudo-state instead of under a '.dark-mode' class.
	/// </summary>
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:26", ".dark-mode MyAccount #BodyScroller > #Body ContentFrame.UserDetail #NameText")]
	[CssBody("color: white;")]
	class DarkModeMyAccountBodyScrollerBodyContentFrameUserDetailNameTextCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			// The walk starts at the parent, so the view itself never counts as the UserDetail
			// frame. It stops at the first ContentFrame with class UserDetail, or returns false
			// once it passes the root.
			view = view.parent;
			while (true){
				if (view is null) return false;
				if (view is Zebble.ContentFrame && HasClass(view, "UserDetail")) break;
				view = view.parent;
			}
			view = CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			
			// This is the '>' combinator: Body's immediate parent must have id BodyScroller, and a
			// BodyScroller further up does not count.
			view = view.parent;
			if (view is null) return false;
			if (view.Id != "BodyScroller") return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
			if (view is null) return false;
			
			// The dark-mode class must be on some ancestor above the MyAccount page, not on the
			// page itself or below it.
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View view)
		{
			view.Css.TextColor = Colors.White;
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:26", "Page:dark MyAccount #BodyScroller > #Body ContentFrame.UserDetail #NameText")]
	[CssBody("color: white;")]
	class PageDarkMyAccountBodyScrollerBodyContentFrameUserDetailNameTextCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			view = view.parent;
			while (true){
				if (view is null) return false;
				if (view is Zebble.ContentFrame && HasClass(view, "UserDetail")) break;
				view = view.parent;
			}
			view = CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			
			view = view.parent;
			if (view is null) return false;
			if (view.Id != "BodyScroller") return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
			if (view is null) return false;
			
			// This variant uses a pseudo-state instead of a class search. It walks up from above
			// MyAccount until it finds a Page whose pseudo-state contains "dark", and returns
			// false at the root.
			view = view.parent;
			while (true){
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			return true;
		}
		
		public override Task Apply(Zebble.View view)
		{
			view.Css.TextColor = Colors.White;
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:105", ".dark-mode MyAccount #BodyScroller > #Body ContentFrame.UserDetail #LevelText")]
	[CssBody("color: #737373; border-color: #737373;")]
	class DarkModeMyAccountBodyScrollerBodyContentFrameUserDetailLevelTextCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			view = view.parent;
			while (true){
				if (view is null) return false;
				if (view is Zebble.ContentFrame && HasClass(view, "UserDetail")) break;
				view = view.parent;
			}
			view = CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			
			view = view.parent;
			if (view is null) return false;
			if (view.Id != "BodyScroller") return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
			if (view is null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View view)
		{
			view.Css.TextColor = "#737373";
			// Only the border color changes here; any border widths are left as they were.
			view.Css.Border.Color = "#737373";
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:105", "Page:dark MyAccount #BodyScroller > #Body ContentFrame.UserDetail #LevelText")]
	[CssBody("color: #737373; border-color: #737373;")]
	class PageDarkMyAccountBodyScrollerBodyContentFrameUserDetailLevelTextCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			view = view.parent;
			while (true){
				if (view is null) return false;
				if (view is Zebble.ContentFrame && HasClass(view, "UserDetail")) break;
				view = view.parent;
			}
			view = CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			
			view = view.parent;
			if (view is null) return false;
			if (view.Id != "BodyScroller") return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
			if (view is null) return false;
			
			// This is the same Page 'dark' walk as the NameText twin, so the two LevelText rules
			// differ only in how dark mode is detected.
			view = view.parent;
			while (true){
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			return true;
		}
		
		public override Task Apply(Zebble.View view)
		{
			view.Css.TextColor = "#737373";
			view.Css.Border.Color = "#737373";
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("", ".dark-mode MyAccount #BodyScroller > #Body ContentFrame.UserDetail #EstimatedKnowledgeIcon")]
	[CssBody("background-image: url(\"images/icons/GrayInfo.png\");")]
	class DarkModeMyAccountBodyScrollerBodyContentFrameUserDetailEstimatedKnowledgeIconCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			view = view.parent;
			while (true){
				if (view is null) return false;
				if (view is Zebble.ContentFrame && HasClass(view, "UserDetail")) break;
				view = view.parent;
			}
			view = CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			
			view = view.parent;
			if (view is null) return false;
			if (view.Id != "BodyScroller") return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
			if (view is null) return false;
			
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View view)
		{
			// The dark icon variant replaces the background image path and leaves the icon's size
			// and position untouched.
			view.Css.BackgroundImagePath = "images/icons/GrayInfo.png";
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("", "Page:dark MyAccount #BodyScroller > #Body ContentFrame.UserDetail #EstimatedKnowledgeIcon")]
	[CssBody("background-image: url(\"images/icons/GrayInfo.png\");")]
	class PageDarkMyAccountBodyScrollerBodyContentFrameUserDetailEstimatedKnowledgeIconCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			view = view.parent;
			while (true){
				if (view is null) return false;
				if (view is Zebble.ContentFrame && HasClass(view, "UserDetail")) break;
				view = view.parent;
			}
			view = CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			
			view = view.parent;
			if (view is null) return false;
			if (view.Id != "BodyScroller") return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
			if (view is null) return false;
			
			// As in the other twins, a null parent before a dark Page is found ends the match with
			// false.
			view = view.parent;
			while (true){
				if (view is null) return false;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			return true;
		}
		
		public override Task Apply(Zebble.View view)
		{
			view.Css.BackgroundImagePath = "images/icons/GrayInfo.png";
			
			return Task.CompletedTask;
		}
	}
 
	[Olive.EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:26", ".dark-mode MyAccount #BodyScroller > #Body ContentFrame.UserDetail #HeaderRow #AccountStatus ImageView")]
	[CssBody("background-image: url(\"Images/Icons/white/waiting.png\");")]
	class DarkModeMyAccountBodyScrollerBodyContentFrameUserDetailHeaderRowAccountStatusImageViewCssRule : CssRule
	{
		public override bool Matches(Zebble.View view)
		{ 
			// The innermost steps are AccountStatus and then HeaderRow; after that come the same
			// UserDetail, Body and BodyScroller checks as the rules above.
			view = CssEngine.FindParentById(view, "AccountStatus");
			if (view is null) return false;
			
			view = CssEngine.FindParentById(view, "HeaderRow");
			if (view is null) return false;
			
			view = view.parent;
			while (true){
				if (view is null) return false;
				if (view is Zebble.ContentFrame && HasClass(view, "UserDetail")) break;
				view = view.parent;
			}
			view = CssEngine.FindParentById(view, "Body");
			if (view is null) return false;
			
			view = view.parent;
			if (view is null) return false;
			if (view.Id != "BodyScroller") return false;
			
			view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
			if (view is null) return false;
			
			// Only the '.dark-mode' class form exists for this image, so a page in the 'dark'
			// pseudo-state alone does not get the white waiting icon from this document.
			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view is null) return false;
			
			return true;
		}
		
		public override Task Apply(Zebble.View untypedView)
		{
			// The cast is needed to reach an ImageView, and a view of another type would throw
			// here, because Matches does not check the view's type.
			var view = ((Zebble.ImageView)untypedView);
			view.Css.BackgroundImagePath = "Images/Icons/white/waiting.png";
			
			return Task.CompletedTask;
		}
	}
}
