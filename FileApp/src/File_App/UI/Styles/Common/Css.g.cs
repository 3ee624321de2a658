using File_App.UI.Styles.Common;
using Olive;
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "WordListSummary .button.uncertainButton TextView")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class WordListSummaryButtonUncertainButtonTextView_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.parent;
			while (true)
			{
				if (view == null)
					return false;

				if (HasClass(view, "button") && HasClass(view, "uncertainButton"))
					break;
				else view = view.parent;
			}

			view = CssEngine.FindParentByType<global::UI.Pages.WordListSummary>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "GoalSetting .goal .label")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class GoalSettingGoalLabel_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "goal");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "GoalSetting .goal .per-day")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class GoalSettingGoalPerDay_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "goal");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.GoalSetting>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "ReminderPopup .title")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class ReminderPopupTitle_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.ReminderPopup>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "ReminderPopup #ButtonContainer Button")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class ReminderPopupButtonContainerButton_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "ButtonContainer");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ReminderPopup>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View untypedView)
		{
			var view = (Button)untypedView;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "SingleSettingPage .row .row-title")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class SingleSettingPageRowRowTitle_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "row");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.SingleSettingPage>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "ReviewPlan #Content #Title")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class ReviewPlanContentTitle_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Content");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "ReviewPlan #BottomButtons #Buttons Stack Row.radio-group TextView:active")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class ReviewPlanBottomButtonsButtonsStackRowRadioGroupTextViewActive_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not TextView || !view.PseudoCssState.ContainsWholeWord("active", true))
				return false;

			view = view.parent;
			while (true)
			{
				if (view == null)
					return false;

				if (view is Row && HasClass(view, "radio-group"))
					break;
				else view = view.parent;
			}

			view = CssEngine.FindParentByType<Stack>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "BottomButtons");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.ReviewPlan>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "WordsCountHeader .TextPrimary")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class WordsCountHeaderTextPrimary_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.WordsCountHeader>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "WordsCountHeader .CountText")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class WordsCountHeaderCountText_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.WordsCountHeader>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "FeedbackPage #TitleText")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class FeedbackPageTitleText_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.FeedbackPage>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "SupportOptionsPage #TitleText")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class SupportOptionsPageTitleText_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.SupportOptionsPage>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "MyAccount #BodyScroller > #Body TextView.header-title")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class MyAccountBodyScrollerBodyTextViewHeaderTitle_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not TextView || !HasClass(view, "header-title"))
				return false;

			view = CssEngine.FindParentById(view, "Body");
			if (view == null)
				return false;

			view = view.parent;
			if (view == null)
				return false;

			if (view.Id != "BodyScroller")
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "WordCardsCarousel WordCardsCarousel-Card #Word")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class WordCardsCarouselWordCardsCarouselCardWord_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::WordCardsCarousel.Card>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::WordCardsCarousel>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "FriendProfile .user-detail .header-row .following .name")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class FriendProfileUserDetailHeaderRowFollowingName_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "following");
			if (view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "header-row");
			if (view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "user-detail");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.FriendProfile>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Challenge #Navigator TextView")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class ChallengeNavigatorTextView_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Navigator");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "ChallengeCard #OverlayContainer #CardHeader #Title")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class ChallengeCardOverlayContainerCardHeaderTitle_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "CardHeader");
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "ChallengeCard #OverlayContainer #ContinueRow #ContinueButton TextView#DismissButton")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class ChallengeCardOverlayContainerContinueRowContinueButtonTextViewDismissButton_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not TextView || view.Id != "DismissButton")
				return false;

			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "ContinueRow");
			if (view == null)
				return false;

			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "CompletedCard #Title")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class CompletedCardTitle_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.CompletedCard>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "EmptyCard #Title")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class EmptyCardTitle_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.EmptyCard>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Membership #Includer .header")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class MembershipIncluderHeader_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Includer");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Membership>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Membership #Includer .footnote")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class MembershipIncluderFootnote_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Includer");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.Membership>(view);
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", ".dark-mode RegistrationForm .radio-group TextView:active")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class DarkModeRegistrationFormRadioGroupTextViewActive_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not TextView || !view.PseudoCssState.ContainsWholeWord("active", true))
				return false;

			view = CssEngine.FindParentByCssClass(view, "radio-group");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.RegistrationForm>(view);
			if (view == null)
				return false;

			view = CssEngine.FindParentByCssClass(view, "dark-mode");
			if (view == null)
				return false;

			return true;
		}
		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", "Page:dark RegistrationForm .radio-group TextView:active")]
	[CssBody("font-family: \"Poppins-SemiBold.otf#Poppins\"; font-weight: bold;")]
	class PageDarkRegistrationFormRadioGroupTextViewActive_1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (view is not TextView || !view.PseudoCssState.ContainsWholeWord("active", true))
				return false;

			view = CssEngine.FindParentByCssClass(view, "radio-group");
			if (view == null)
				return false;

			view = CssEngine.FindParentByType<global::UI.Pages.RegistrationForm>(view);
			if (view == null)
				return false;

			view = view.parent;
			while (true)
			{
				if (view == null)
					return false;

				if (view is Page && view.PseudoCssState.ContainsWholeWord("dark", true))
					break;
				else view = view.parent;
			}

			return true;
		}
		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
			view.Css.Font.Bold = true;
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:3", ".red")]
	[CssBody("color: #FA1E64;")]
	class RedCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.TextColor = "#FA1E64";
			return Task.CompletedTask;
		}
	}
}

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Features/Discover/SubjectCard.scss:2", ".blue")]
	[CssBody("color: #2C69C5;")]
	class BlueCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			return true;
		}
		public override Task Apply(View view)
		{
			view.Css.TextColor = "#2C69C5";
			return Task.CompletedTask;
		}
	}
}
