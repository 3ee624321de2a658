#pragma warning disable 1591

using Olive;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common {
    /// <summary>
    /// Styles a FriendAvatar with class "pro" inside .word-challenge inside a FriendProfile page.
    /// Every FriendAvatar rule in this file has a UserAvatar twin with the same body, so edit both
    /// together.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "FriendProfile .word-challenge FriendAvatar.pro")]
    [global::Zebble.Services.CssBodyAttribute("border-color: #641C93;")]
    internal class FriendProfileWordChallengeFriendAvatarProCssRule : Zebble.Services.CssRule {
		/// <summary>
		/// Views are matched from the innermost selector part outward. Each step climbs from the
		/// ancestor found by the previous step, which enforces the nesting order FriendProfile &gt;
		/// .word-challenge &gt; avatar.
		/// </summary>
		public override bool Matches(Zebble.View view) {
			if (!(view is File_App.UI.Views.FriendAvatar) || !HasClass(view, "pro")) return false;
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		/// <summary>
		/// Matches has already confirmed the type, so the cast in As cannot meet a non-FriendAvatar
		/// view here. The work is synchronous, so a completed task is returned.
		/// </summary>
		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<File_App.UI.Views.FriendAvatar>();
			view.Css.Border.Color = "#641C93";
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// UserAvatar counterpart of the FriendAvatar "pro" rule. The border colour must stay identical
    /// to it.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "FriendProfile .word-challenge UserAvatar.pro")]
    [global::Zebble.Services.CssBodyAttribute("border-color: #641C93;")]
    internal class FriendProfileWordChallengeUserAvatarProCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			if (!(view is global::UserAvatar) || !HasClass(view, "pro")) return false;
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<global::UserAvatar>();
			view.Css.Border.Color = "#641C93";
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// The "basic" class variant of the avatar border. It pairs with the UserAvatar rule below.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .word-challenge FriendAvatar.basic")]
    [global::Zebble.Services.CssBodyAttribute("border-color: #C1A4D4;")]
    internal class FriendProfileWordChallengeFriendAvatarBasicCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			if (!(view is File_App.UI.Views.FriendAvatar) || !HasClass(view, "basic")) return false;
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<File_App.UI.Views.FriendAvatar>();
			view.Css.Border.Color = "#C1A4D4";
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .word-challenge UserAvatar.basic")]
    [global::Zebble.Services.CssBodyAttribute("border-color: #C1A4D4;")]
    internal class FriendProfileWordChallengeUserAvatarBasicCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			if (!(view is global::UserAvatar) || !HasClass(view, "basic")) return false;
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<global::UserAvatar>();
			view.Css.Border.Color = "#C1A4D4";
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Active-state sizing for FriendAvatar. Width, height and margins mirror the UserAvatar active
    /// rule.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:189", "FriendProfile .word-challenge FriendAvatar:active")]
    [global::Zebble.Services.CssBodyAttribute("width: 40px; height: 40px; margin-left: calc(\"view.Parent.Width, pw => pw / 2 - 30\"); z-index: 2; margin-bottom: 10px; margin-top: 12px;")]
    internal class FriendProfileWordChallengeFriendAvatarActiveCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			// The pseudo state must contain "active" as a whole word, so a state string that
			// merely contains those letters inside a longer word is not meant to match.
			if (!(view is File_App.UI.Views.FriendAvatar) || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<File_App.UI.Views.FriendAvatar>();
			view.Css.Height = 40;
			view.Css.Width = 40;
			// The left margin is derived from the parent's width by the lambda rather than fixed.
			// For example, a parent 300 wide gives 300 / 2 - 30 = 120, and a parent narrower than
			// 60 gives a negative margin. Matches has already found a word-challenge ancestor, so
			// Parent is not null here.
			view.Css.Margin.Left = new Zebble.Length.BindingLengthRequest(view.Parent.Width, ((System.Func<float, float>)(pw => pw / 2 - 30)));
			view.Css.Margin.Bottom = 10;
			view.Css.Margin.Top = 12;
			// A z-index of 2 draws the active avatar above siblings with a lower z-index.
			view.Css.ZIndex = 2;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:189", "FriendProfile .word-challenge UserAvatar:active")]
    [global::Zebble.Services.CssBodyAttribute("width: 40px; height: 40px; margin-left: calc(\"view.Parent.Width, pw => pw / 2 - 30\"); z-index: 2; margin-bottom: 10px; margin-top: 12px;")]
    internal class FriendProfileWordChallengeUserAvatarActiveCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			if (!(view is global::UserAvatar) || !view.PseudoCssState.ContainsWholeWord("active", true)) return false;
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<global::UserAvatar>();
			view.Css.Height = 40;
			view.Css.Width = 40;
			// Same parent-width formula as the FriendAvatar active rule: a parent width of 200
			// gives 70. Change both together.
			view.Css.Margin.Left = new Zebble.Length.BindingLengthRequest(view.Parent.Width, ((System.Func<float, float>)(pw => pw / 2 - 30)));
			view.Css.Margin.Bottom = 10;
			view.Css.Margin.Top = 12;
			view.Css.ZIndex = 2;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Size and offset for the "before" pseudo state. The 30 × 30 size is smaller than the 40 × 40
    /// active size.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "FriendProfile .word-challenge FriendAvatar:before")]
    [global::Zebble.Services.CssBodyAttribute("width: 30px; height: 30px; margin-left: -10px; margin-top: 0px;")]
    internal class FriendProfileWordChallengeFriendAvatarBeforeCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			// Same test as the active rule, but for the "before" pseudo state.
			if (!(view is File_App.UI.Views.FriendAvatar) || !view.PseudoCssState.ContainsWholeWord("before", true)) return false;
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<File_App.UI.Views.FriendAvatar>();
			view.Css.Height = 30;
			view.Css.Width = 30;
			// The negative margin pulls the avatar 10 to the left, past its layout slot.
			view.Css.Margin.Left = -10;
			// Top margin is set to 0 explicitly so no earlier top margin carries over into this
			// state.
			view.Css.Margin.Top = 0;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "FriendProfile .word-challenge UserAvatar:before")]
    [global::Zebble.Services.CssBodyAttribute("width: 30px; height: 30px; margin-left: -10px; margin-top: 0px;")]
    internal class FriendProfileWordChallengeUserAvatarBeforeCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			if (!(view is global::UserAvatar) || !view.PseudoCssState.ContainsWholeWord("before", true)) return false;
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<global::UserAvatar>();
			view.Css.Height = 30;
			view.Css.Width = 30;
			view.Css.Margin.Left = -10;
			view.Css.Margin.Top = 0;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Text styling under .word-challenge inside FriendProfile.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .word-challenge TextView")]
    [global::Zebble.Services.CssBodyAttribute("text-align: center; font-family: \"Poppins-Light.otf#Poppins\"; font-size: 12px; padding-bottom: 5px;")]
    internal class FriendProfileWordChallengeTextViewCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<Zebble.TextView>();
			// The font name pairs a font file with a family after '#'. The same pattern is used in
			// every font rule in this file.
			view.Css.Font.Name = "Poppins-Light.otf#Poppins";
			view.Css.Font.Size = 12f;
			view.Css.Padding.Bottom = 5;
			view.Css.TextAlignment = Zebble.Alignment.Center;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// The divider is a 2-high strip that takes 100% of its container's width.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:191", "FriendProfile .word-challenge .divider")]
    [global::Zebble.Services.CssBodyAttribute("height: 2px; width: 100%; background-color: #DFE2EE;")]
    internal class FriendProfileWordChallengeDividerCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view) {
			view.Css.Height = 2;
			view.Css.Width = 100.Percent();
			view.Css.BackgroundColor = "#DFE2EE";
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "FriendProfile .word-challenge .word-list")]
    [global::Zebble.Services.CssBodyAttribute("height: 150px; margin-top: 10px;")]
    internal class FriendProfileWordChallengeWordListCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view) {
			view.Css.Height = 150;
			view.Css.Margin.Top = 10;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Removes borders and padding from word-list items and sizes each item's height to its
    /// content.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .word-challenge .word-list ListViewItem")]
    [global::Zebble.Services.CssBodyAttribute("border: none; padding: 0; height: calc(\"Content\");")]
    internal class FriendProfileWordChallengeWordListListViewItemCssRule : Zebble.Services.CssRule {
		/// <summary>
		/// Three ancestor steps run from innermost to outermost: .word-list, then .word-challenge,
		/// then FriendProfile.
		/// </summary>
		public override bool Matches(Zebble.View view) {
			view = view.FindParentByCssClass("word-list");
			if (view == null) return false;
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<Zebble.ListViewItem>();
			// Height follows the item's content instead of a fixed value, matching calc("Content")
			// in the body.
			view.Css.Height = Zebble.Length.AutoStrategy.Content;
			// "padding: 0" is passed as the first argument only; the remaining sides are left
			// null.
			view.Css.Padding(0f, default(float?), default(float?), default(float?), default(float?), default(float?), default(float?));
			// A border of 0 is how "border: none" is applied.
			view.Css.Border = 0;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:193", "FriendProfile .word-challenge .word-list ListViewItem TextView")]
    [global::Zebble.Services.CssBodyAttribute("font-size: 16px; font-family: \"Poppins-Light.otf#Poppins\"; color: #828BAA; margin-bottom: 5px;")]
    internal class FriendProfileWordChallengeWordListListViewItemTextViewCssRule : Zebble.Services.CssRule {
		/// <summary>
		/// The first step requires a ListViewItem ancestor. Only after it is found does the search
		/// continue up for .word-list, .word-challenge and FriendProfile, in that order.
		/// </summary>
		public override bool Matches(Zebble.View view) {
			view = view.FindParentByType<Zebble.ListViewItem>();
			if (view == null) return false;
			view = view.FindParentByCssClass("word-list");
			if (view == null) return false;
			view = view.FindParentByCssClass("word-challenge");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<Zebble.TextView>();
			view.Css.Font.Size = 16f;
			view.Css.Font.Name = "Poppins-Light.otf#Poppins";
			view.Css.Margin.Bottom = 5;
			view.Css.TextColor = "#828BAA";
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Applies padding of 10 under FriendProfile.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "FriendProfile .knowledge-map-section")]
    [global::Zebble.Services.CssBodyAttribute("padding: 10px;")]
    internal class FriendProfileKnowledgeMapSectionCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view) {
			// A single value sets the padding on all sides.
			view.Css.Padding((float)10);
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Fixes the knowledge-map image at 60 × 60 with a bundled background image path.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .knowledge-map-section ImageView")]
    [global::Zebble.Services.CssBodyAttribute("background-image: url(\"Images/Icons/black/knowledgemap-search.png\"); width: 60px; height: 60px;")]
    internal class FriendProfileKnowledgeMapSectionImageViewCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			view = view.FindParentByCssClass("knowledge-map-section");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<Zebble.ImageView>();
			view.Css.Height = 60;
			view.Css.Width = 60;
			view.Css.BackgroundImagePath = "Images/Icons/black/knowledgemap-search.png";
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Winner percentage text. Its 55 width equals the loser rule's width so the two columns line
    /// up.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:195", "FriendProfile .knowledge-map-section #WinnerPercentage")]
    [global::Zebble.Services.CssBodyAttribute("font-size: 24px; font-family: \"Poppins-Bold.otf#Poppins\"; color: #32BDD2; width: 55px; text-align: center; padding: 0;")]
    internal class FriendProfileKnowledgeMapSectionWinnerPercentageCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			view = view.FindParentByCssClass("knowledge-map-section");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view) {
			view.Css.Width = 55;
			view.Css.Font.Size = 24f;
			view.Css.Font.Name = "Poppins-Bold.otf#Poppins";
			view.Css.Padding(0f, default(float?), default(float?), default(float?), default(float?), default(float?), default(float?));
			view.Css.TextColor = "#32BDD2";
			view.Css.TextAlignment = Zebble.Alignment.Center;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Loser counterpart of WinnerPercentage. It uses a smaller, lighter font and a muted colour
    /// but the same width and alignment.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "FriendProfile .knowledge-map-section #LosserPercentage")]
    [global::Zebble.Services.CssBodyAttribute("font-size: 19px; font-family: \"Poppins-SemiBold.otf#Poppins\"; color: #BAC3DA; width: 55px; text-align: center; padding: 0;")]
    internal class FriendProfileKnowledgeMapSectionLosserPercentageCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			view = view.FindParentByCssClass("knowledge-map-section");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View view) {
			view.Css.Width = 55;
			view.Css.Font.Size = 19f;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Padding(0f, default(float?), default(float?), default(float?), default(float?), default(float?), default(float?));
			view.Css.TextColor = "#BAC3DA";
			view.Css.TextAlignment = Zebble.Alignment.Center;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Small text in the knowledge-map section, with a 5 left margin and 5 top padding.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:130", "FriendProfile .knowledge-map-section TextView")]
    [global::Zebble.Services.CssBodyAttribute("font-size: 12px; font-family: \"Poppins-Light.otf#Poppins\"; margin-left: 5px; padding-top: 5px;")]
    internal class FriendProfileKnowledgeMapSectionTextViewCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			view = view.FindParentByCssClass("knowledge-map-section");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<Zebble.TextView>();
			view.Css.Font.Size = 12f;
			view.Css.Font.Name = "Poppins-Light.otf#Poppins";
			view.Css.Padding.Top = 5;
			view.Css.Margin.Left = 5;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Row spacing inside a Stack in the knowledge-map section.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:197", "FriendProfile .knowledge-map-section Stack Row")]
    [global::Zebble.Services.CssBodyAttribute("margin-top: 4px;")]
    internal class FriendProfileKnowledgeMapSectionStackRowCssRule : Zebble.Services.CssRule {
		public override bool Matches(Zebble.View view) {
			// The Stack must be found first, and the section is searched for above that Stack, so
			// a Stack outside the section does not count.
			view = view.FindParentByType<Zebble.Stack>();
			if (view == null) return false;
			view = view.FindParentByCssClass("knowledge-map-section");
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.FriendProfile>();
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<Zebble.Row>();
			view.Css.Margin.Top = 4;
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    /// <summary>
    /// Dark background for the current user's entry in the MyAccount list when an ancestor carries
    /// the dark-mode class.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", ".dark-mode MyAccount ContentFrame ListView ListViewItem.is-current-user")]
    [global::Zebble.Services.CssBodyAttribute("background-color: #4E4F54;")]
    internal class DarkModeMyAccountContentFrameListViewListViewItemIsCurrentUserCssRule : Zebble.Services.CssRule {
		/// <summary>
		/// The cheap type and class test runs first so most views are rejected before any tree
		/// walk. Each FindParent call starts from the ancestor found by the previous step, so the
		/// steps must keep the selector's right-to-left order. Reordering them would accept a
		/// different nesting, for example a ListView outside the ContentFrame.
		/// </summary>
		public override bool Matches(Zebble.View view) {
			if (!(view is Zebble.ListViewItem) || !HasClass(view, "is-current-user")) return false;
			view = view.FindParentByType<Zebble.ListView>();
			if (view == null) return false;
			view = view.FindParentByType<Zebble.ContentFrame>();
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.MyAccount>();
			if (view == null) return false;
			// The dark-mode class is looked up above MyAccount, not on MyAccount itself.
			view = view.FindParentByCssClass("dark-mode");
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<Zebble.ListViewItem>();
			view.Css.BackgroundColor = "#4E4F54";
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }

    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelectorAttribute("", "Page:dark MyAccount ContentFrame ListView ListViewItem.is-current-user")]
    [global::Zebble.Services.CssBodyAttribute("background-color: #4E4F54;")]
    internal class PageDarkMyAccountContentFrameListViewListViewItemIsCurrentUserCssRule : Zebble.Services.CssRule {
		/// <summary>
		/// Same ancestry as the .dark-mode rule above, except the last step requires an enclosing
		/// Page in the dark pseudo state instead of a dark-mode class. Keep both rules' colours
		/// equal if one changes.
		/// </summary>
		public override bool Matches(Zebble.View view) {
			if (!(view is Zebble.ListViewItem) || !HasClass(view, "is-current-user")) return false;
			view = view.FindParentByType<Zebble.ListView>();
			if (view == null) return false;
			view = view.FindParentByType<Zebble.ContentFrame>();
			if (view == null) return false;
			view = view.FindParentByType<global::UI.Pages.MyAccount>();
			if (view == null) return false;
			// The walk starts at MyAccount's parent, so MyAccount itself never satisfies the
			// Page:dark test; the selector needs a strictly enclosing ancestor.
			view = view.parent;
			// This loop is written by hand instead of using FindParentByType<Page>, because that
			// would stop at the first Page even if it lacks the dark state. The loop keeps
			// climbing past non-dark pages and ends with null at the root, which means no match.
			while (true) {
				if (view == null) break;
				if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", true)) break;
				view = view.parent;
			}
			if (view == null) return false;
			return true;
		}

		public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) {
			var view = untypedView.As<Zebble.ListViewItem>();
			view.Css.BackgroundColor = "#4E4F54";
			return System.Threading.Tasks.Task.CompletedTask;
		}
    }
}
#pragma warning restore 1591
