/*
 * Styles views on the AddFriendModal and FriendProfile pages, with each CssRule subclass pairing a
 * selector test with a set of style assignments. Matches walks up the view tree from the candidate
 * view. It checks ancestors from the nearest selector part outward and returns false as soon as
 * one is missing. Apply then writes fixed sizes, spacing, colours, fonts or text onto view.Css.
 * Rules that add an id and class, such as .pro, .standard or .basic, change only one property and
 * rely on the broader rule for the same element for the rest. No state is kept between calls, and
 * every Apply finishes synchronously, returning a completed task.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;
using Olive;

namespace File_App.UI.Styles.Common
{
	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("", "AddFriendModal .button #AddFriendButton")]
	[CssBody("background-color: #32BDD2; font-size: 12px; border-radius: 15px; height: 32px; color: white; width: 65px; margin: 0 5px;")]
	class AddFriendModalButtonAddFriendButtonCssRule : CssRule
	{
		/// <summary>
		/// Finds an ancestor carrying the button class, then requires that ancestor to lie inside
		/// an AddFriendModal page.
		/// </summary>
		public override bool Matches(View view)
		{
			// The found ancestor replaces view, so the page lookup below starts from it rather
			// than from the original view. A null here means there is no .button ancestor, and the
			// rule does not apply.
			view = CssEngine.FindParentByCssClass(view, "button");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view) != null;
		}

		public override Task Apply(View view)
		{
			// The numbers match the 32px, 65px and 15px values in the CssBody.
			view.Css.Height = 32;
			view.Css.Width = 65;
			view.Css.Font.Size = 12;
			// The CSS shorthand margin: 0 5px lists vertical then horizontal, so the call gets 5
			// on left and right and 0 on top and bottom.
			view.Css.Margin(horizontal: 5, vertical: 0);
			view.Css.BackgroundColor = "#32BDD2";
			view.Css.BorderRadius = 15;
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:130", "AddFriendModal .button .code-label")]
	[CssBody("width: 130px; text-align: left; padding-right: 5px;")]
	class AddFriendModalButtonCodeLabelCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same ancestor test as the AddFriendButton rule: a .button ancestor that itself sits
			// inside an AddFriendModal page.
			view = CssEngine.FindParentByCssClass(view, "button");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view) != null;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 130;
			// Only the right padding is set, so the other three sides keep whatever value other
			// rules give them.
			view.Css.Padding.Right = 5;
			view.Css.TextAlignment = Alignment.Left;
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:165", "AddFriendModal .or")]
	[CssBody("text-align: center; font-size: 15px; padding: 5px;")]
	class AddFriendModalOrCssRule : CssRule
	{
		/// <summary>
		/// With a single class in the selector, the test reduces to whether any ancestor is an
		/// AddFriendModal page.
		/// </summary>
		public override bool Matches(View view)
			=> CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view) != null;

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 15;
			view.Css.Padding(all: 5);
			// text-align: center from the CssBody is expressed as Alignment.Middle here.
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("", "AddFriendModal .description")]
	[CssBody("margin: 15px; font-size: 12px; font-family: \"Poppins-Medium.otf#Poppins\";")]
	class AddFriendModalDescriptionCssRule : CssRule
	{
		public override bool Matches(View view)
			=> CssEngine.FindParentByType<global::UI.Pages.AddFriendModal>(view) != null;

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 12;
			// The font name is the same string as the font-family value in the CssBody.
			view.Css.Font.Name = "Poppins-Medium.otf#Poppins";
			view.Css.Margin(all: 15);
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail")]
	[CssBody("margin: 0px 20px 25px 20px; padding: 20px 10px 20px 10px; z-index: -1;")]
	class FriendProfileUserDetailCssRule : CssRule
	{
		/// <summary>
		/// Only the FriendProfile page ancestor is looked up here.
		/// </summary>
		public override bool Matches(View view)
			=> CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;

		public override Task Apply(View view)
		{
			// The shorthand padding: 20px 10px 20px 10px reads top, right, bottom, left, giving 20
			// on top and bottom and 10 on each side.
			view.Css.Padding(left: 10, top: 20, right: 10, bottom: 20);
			// margin: 0px 20px 25px 20px in the same order gives top 0, right 20, bottom 25 and
			// left 20.
			view.Css.Margin(left: 20, top: 0, right: 20, bottom: 25);
			// A z-index of -1 places this view beneath siblings that have a higher z-index.
			view.Css.ZIndex = -1;
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:167", "FriendProfile .user-detail .header-row .following")]
	[CssBody("text-align: right;")]
	class FriendProfileUserDetailHeaderRowFollowingCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Ancestors are checked innermost first: a header-row, then a user-detail above it,
			// then the FriendProfile page above both, reading the selector from right to left.
			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			view.Css.TextAlignment = Alignment.Right;
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("", "FriendProfile .user-detail .header-row .following .OverlayViews")]
	[CssBody("width: 110px;")]
	class FriendProfileUserDetailHeaderRowFollowingOverlayViewsCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Each lookup restarts from the ancestor just found, so the chain enforces nesting
			// order: .following inside .header-row inside .user-detail. If the only .user-detail
			// sat between .following and .header-row, the third lookup would return null.
			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 110;
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail .header-row .following .OverlayViews #FriendAvatar")]
	[CssBody("width: 75px; height: 75px; border: 2px solid #191919;")]
	class FriendProfileUserDetailHeaderRowFollowingOverlayViewsFriendAvatarCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Four class lookups, one per class in the selector, precede the page check, and any
			// missing level returns false before the page type is searched.
			view = CssEngine.FindParentByCssClass(view, "OverlayViews");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			// The 75 used for both sides is the same 75 that appears in the
			// FriendSubscriptionStatus left-margin formula.
			view.Css.Height = 75;
			view.Css.Width = 75;
			// Sets a 2px border. The .pro, .standard and .basic rules below recolour only this
			// border.
			view.Css.Border = new Border(2, "#191919");
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:169", "FriendProfile .user-detail .header-row .following .OverlayViews #FriendAvatar.pro")]
	[CssBody("border-color: #641C93;")]
	class FriendProfileUserDetailHeaderRowFollowingOverlayViewsFriendAvatarProCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view's own id and class are tested first, which rejects non-matching views
			// before any walk up the tree.
			if (view.Id != "FriendAvatar" || !HasClass(view, "pro")) return false;

			view = CssEngine.FindParentByCssClass(view, "OverlayViews");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			// Only Border.Color is written, so the 2px width comes from the #FriendAvatar rule,
			// which also matches this view.
			view.Css.Border.Color = "#641C93";
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("", "FriendProfile .user-detail .header-row .following .OverlayViews #FriendAvatar.standard")]
	[CssBody("border-color: #8349A9;")]
	class FriendProfileUserDetailHeaderRowFollowingOverlayViewsFriendAvatarStandardCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same shape as the .pro rule, differing only in the class tested.
			if (view.Id != "FriendAvatar" || !HasClass(view, "standard")) return false;

			view = CssEngine.FindParentByCssClass(view, "OverlayViews");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			view.Css.Border.Color = "#8349A9";
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail .header-row .following .OverlayViews #FriendAvatar.basic")]
	[CssBody("border-color: #C1A4D4;")]
	class FriendProfileUserDetailHeaderRowFollowingOverlayViewsFriendAvatarBasicCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// As with .pro and .standard, the id and class test runs before the four ancestor
			// lookups.
			if (view.Id != "FriendAvatar" || !HasClass(view, "basic")) return false;

			view = CssEngine.FindParentByCssClass(view, "OverlayViews");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			view.Css.Border.Color = "#C1A4D4";
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:171", "FriendProfile .user-detail .header-row .following .OverlayViews #FriendSubscriptionStatus")]
	[CssBody("text-align: center; width: calc(\"Content\"); padding: 3px 8px; margin-top: -15px; margin-left: calc(\"view.Width , w=> 75 + 20 - w\"); text-align: center; background-color: #191919; color: white; font-family: \"Arvo-Regular.otf#Arvo\";")]
	class FriendProfileUserDetailHeaderRowFollowingOverlayViewsFriendSubscriptionStatusCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Like the #FriendAvatar rule, this tests only the four ancestor classes and the page,
			// not the view's own id.
			view = CssEngine.FindParentByCssClass(view, "OverlayViews");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			// Width follows the content, so the view grows with its text, and that width feeds the
			// left-margin binding below.
			view.Css.Width = Length.AutoStrategy.Content;
			view.Css.Font.Name = "Arvo-Regular.otf#Arvo";
			view.Css.Padding(horizontal: 8, vertical: 3);
            // A top margin of -15 moves the view up by 15, overlapping the space above it.
            view.Css.Margin.Top = -15;
            // The left margin is bound to the view's own Width through w => 75 + 20 - w, so a
            // wider view gets a smaller margin. With w = 55 the margin is 75 + 20 - 55 = 40, with
            // w = 95 it is 0, and above 95 the result goes negative.
            view.Css.Margin.Left = new Zebble.Length.BindingLengthRequest(view.Width, w => 75 + 20 - w);
            view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.BackgroundColor = "#191919";
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("", "FriendProfile .user-detail .header-row .following .OverlayViews #FriendSubscriptionStatus.pro")]
	[CssBody("background-color: #641C93;")]
	class FriendProfileUserDetailHeaderRowFollowingOverlayViewsFriendSubscriptionStatusProCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The id and class are checked before the ancestor walk, as in the avatar colour
			// rules.
			if (view.Id != "FriendSubscriptionStatus" || !HasClass(view, "pro")) return false;

			view = CssEngine.FindParentByCssClass(view, "OverlayViews");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			// Only the background colour changes. Padding, font, margins and text colour come from
			// the general #FriendSubscriptionStatus rule.
			view.Css.BackgroundColor = "#641C93";
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail .header-row .following .OverlayViews #FriendSubscriptionStatus.standard")]
	[CssBody("background-color: #8349A9;")]
	class FriendProfileUserDetailHeaderRowFollowingOverlayViewsFriendSubscriptionStatusStandardCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Differs from the .pro rule only in the class tested and the colour applied.
			if (view.Id != "FriendSubscriptionStatus" || !HasClass(view, "standard")) return false;

			view = CssEngine.FindParentByCssClass(view, "OverlayViews");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#8349A9";
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:173", "FriendProfile .user-detail .header-row .following .OverlayViews #FriendSubscriptionStatus.basic")]
	[CssBody("background-color: #C1A4D4;")]
	class FriendProfileUserDetailHeaderRowFollowingOverlayViewsFriendSubscriptionStatusBasicCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The id and class test gates the same four ancestor lookups used by the other status
			// colour rules.
			if (view.Id != "FriendSubscriptionStatus" || !HasClass(view, "basic")) return false;

			view = CssEngine.FindParentByCssClass(view, "OverlayViews");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#C1A4D4";
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("", "FriendProfile .user-detail .header-row .following .name")]
	[CssBody("padding: 5px 5px 5px 0px; margin-left: 0px; font-size: 16px; height: 27px; vertical-align: top; text-align: left;")]
	class FriendProfileUserDetailHeaderRowFollowingNameCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The walk starts at the .following ancestor, since .name sits directly under
			// .following in the selector.
			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 27;
			view.Css.Font.Size = 16;
			// padding: 5px 5px 5px 0px gives top, right and bottom 5 and left 0.
			view.Css.Padding(left: 0, top: 5, right: 5, bottom: 5);
			view.Css.Margin.Left = 0;
			// TopLeft covers both vertical-align: top and text-align: left from the CssBody.
			view.Css.TextAlignment = Alignment.TopLeft;
			view.Css.TextAlignment = Alignment.TopLeft;
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .user-detail .header-row .following Button")]
	[CssBody("width: 80px; font-size: 12px; padding: 5px; background-color: #191919; color: white; Text: \"Follow\";")]
	class FriendProfileUserDetailHeaderRowFollowingButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Same three class lookups and page check as the .name rule.
			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		/// <summary>
		/// Apply takes the matched view untyped and treats it as a Zebble.Button.
		/// </summary>
		public override Task Apply(View untypedView)
		{
			var view = (Zebble.Button)untypedView;
			view.Css.Width = 80;
			view.Css.Font.Size = 12;
			view.Css.Padding(all: 5);
			view.Css.BackgroundColor = "#191919";
			view.Css.TextColor = Colors.White;
			// Perform<ITextControl> sets the label through the text-control interface. The default
			// label is Follow, and the :active rule below replaces it with Following, so the
			// button's label follows its pseudo state.
			view.Perform<ITextControl>(x => x.Text = "Follow");
			return Task.CompletedTask;
		}
	}

	[EscapeGCopAttribute("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Menu.scss:175", "FriendProfile .user-detail .header-row .following Button:active")]
	[CssBody("background-color: #EFF2F8; color: #3A1251; Text: \"Following\";")]
	class FriendProfileUserDetailHeaderRowFollowingButtonActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The Button type and the active pseudo state are checked first, so only a button in
			// that state reaches the ancestor walk. PseudoCssState must contain active as a whole
			// word, not as part of a longer word.
			if (!(view is Button) || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;

			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null) return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null) return false;

			return CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view) != null;
		}

		public override Task Apply(View untypedView)
		{
			// Background, text colour and label are overridden, while width, font size and padding
			// stay as the general Button rule set them.
			var view = (Zebble.Button)untypedView;
			view.Css.BackgroundColor = "#EFF2F8";
			view.Css.TextColor = "#3A1251";
			view.Perform<ITextControl>(x => x.Text = "Following");
			return Task.CompletedTask;
		}
	}
}
#pragma warning restore
