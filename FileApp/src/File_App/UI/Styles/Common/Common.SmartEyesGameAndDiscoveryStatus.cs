using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;
using UI.Modules;

namespace File_App.UI.Styles.Common
{
	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "ProgressStep .circle-fill")]
	[CssBody(@"background-color: #ff005c; border-radius: 10px;")]
	class ProgressStepCircleFillCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.ProgressStep>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#ff005c";
			view.Css.Border.Radius = 10;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "ScoreStars")]
	[CssBody(@"width: 100%; margin-top: 15px; margin-bottom: 15px;")]
	class ScoreStarsCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (global::UI.Modules.ScoreStars)untypedView;
			view.Css.Width = 100.Percent();
			view.Css.Margin.Top = 15;
			view.Css.Margin.Bottom = 15;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "ScoreStars .img-star")]
	[CssBody(@"width: 34px; height: 34px; padding: 3px; background-image: url(""Images/goldstar.png"");")]
	class ScoreStarsImgStarCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.ScoreStars>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 34;
			view.Css.Width = 34;
			StylesheetPropertyExtensions.Padding(view.Css, 3);
			view.Css.BackgroundImagePath = "Images/goldstar.png";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "ScoreStars .img-star.disabled")]
	[CssBody(@"background-image: url(""Images/deadstar.png"");")]
	class ScoreStarsImgStarDisabledCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (!HasClass(view, "img-star") || !HasClass(view, "disabled"))
				return false;

			view = CssEngine.FindParentByType<global::UI.Modules.ScoreStars>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "Images/deadstar.png";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "SmartEyesGameView #BodyScrollerWrapper #QuestionImage")]
	[CssBody(@"width: 100%; margin-top: 10px; margin-bottom: 10px; background-size: calc(""Stretch.AspectFill""); background-position: center; border: 1px solid #52becc; border-radius: 50px;")]
	class SmartEyesGameViewBodyScrollerWrapperQuestionImageCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.SmartEyesGameView>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.BackgroundImageStretch = Stretch.AspectFill;
			view.Css.Width = 100.Percent();
			view.Css.Margin.Top = 10;
			view.Css.Margin.Bottom = 10;
			view.Css.BackgroundImageAlignment = Alignment.Middle;
			view.Css.Border = new Border(1, "#52becc");
			view.Css.Border.Radius = 50;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "SmartEyesGameView #BodyScrollerWrapper #PushSiblingsImage")]
	[CssBody(@"width: 20px;")]
	class SmartEyesGameViewBodyScrollerWrapperPushSiblingsImageCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.SmartEyesGameView>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 20;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "SmartEyesGameView #BodyScrollerWrapper #PushSiblingsFurtherImage")]
	[CssBody(@"width: 20px;")]
	class SmartEyesGameViewBodyScrollerWrapperPushSiblingsFurtherImageCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.SmartEyesGameView>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 20;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "SmartEyesGameView #BodyScrollerWrapper #ScoreText")]
	[CssBody(@"position: absolute; top: 120px; text-align: center; height: 130px; z-index: 100; font-size: 90px; color: #F1B73C; opacity: 0;")]
	class SmartEyesGameViewBodyScrollerWrapperScoreTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.SmartEyesGameView>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 130;
			view.Css.Font.Size = 90;
			view.Css.Absolute = true;
			view.Css.Y = 120;
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.ZIndex = 100;
			view.Css.TextColor = "#F1B73C";
			view.Css.Opacity = 0;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "GameIntro NavigationBar #Title")]
	[CssBody(@"background: url(""images/logo.png""); height: 32px; margin-top: 12px;")]
	class GameIntroNavigationBarTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GameIntro>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 32;
			view.Css.Margin.Top = 12;
			view.Css.BackgroundImagePath = "images/logo.png";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "GameView NavigationBar #Title")]
	[CssBody(@"background: url(""images/logo.png""); height: 32px; margin-top: 12px;")]
	class GameViewNavigationBarTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GameView>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 32;
			view.Css.Margin.Top = 12;
			view.Css.BackgroundImagePath = "images/logo.png";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "GameResult NavigationBar #Title")]
	[CssBody(@"background: url(""images/logo.png""); height: 32px; margin-top: 12px;")]
	class GameResultNavigationBarTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<Zebble.NavigationBar>(view);
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.GameResult>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 32;
			view.Css.Margin.Top = 12;
			view.Css.BackgroundImagePath = "images/logo.png";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Page #Body DiscoveryStatus")]
	[CssBody(@"margin: 0; margin-bottom: 15px;")]
	class PageBodyDiscoveryStatusCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Page>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (global::UI.Modules.DiscoveryStatus)untypedView;
			StylesheetPropertyExtensions.Margin(view.Css, 0);
			view.Css.Margin.Bottom = 15;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Page #Body DiscoveryStatus .discover-range-txt")]
	[CssBody(@"vertical-align: middle; height: 100%; font-size: 17px; color: #bbb;")]
	class PageBodyDiscoveryStatusDiscoverRangeTxtCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.DiscoveryStatus>(view);
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Page>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Height = 100.Percent();
			view.Css.Font.Size = 17;
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextColor = "#bbb";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Page #Body DiscoveryStatus .discover-percentage-txt")]
	[CssBody(@"font-size: 36px; text-align: right; padding-top: 14px; padding-bottom: 0px; color: #ff005c;")]
	class PageBodyDiscoveryStatusDiscoverPercentageTxtCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.DiscoveryStatus>(view);
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Page>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 36;
			view.Css.Padding.Top = 14;
			view.Css.Padding.Bottom = 0;
			view.Css.TextAlignment = Alignment.Right;
			view.Css.TextColor = "#ff005c";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Page #Body DiscoveryStatus .discover-uncovered-txt")]
	[CssBody(@"font-size: 16px; text-align: center; margin-top: 0; color: #ff005c;")]
	class PageBodyDiscoveryStatusDiscoverUncoveredTxtCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.DiscoveryStatus>(view);
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Page>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 16;
			view.Css.Margin.Top = 0;
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.TextColor = "#ff005c";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Page #Body DiscoveryStatus .discover-desc-row")]
	[CssBody(@"padding-bottom: 8px;")]
	class PageBodyDiscoveryStatusDiscoverDescRowCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.DiscoveryStatus>(view);
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Page>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Padding.Bottom = 8;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Page #Body DiscoveryStatus .annotation")]
	[CssBody(@"text-align: left; padding-left: 15px;")]
	class PageBodyDiscoveryStatusAnnotationCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.DiscoveryStatus>(view);
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Page>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Padding.Left = 15;
			view.Css.TextAlignment = Alignment.Left;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Page #Body DiscoveryStatus #btnDiscoverContinue")]
	[CssBody(@"background-color: #52becc; margin-top: 5px;")]
	class PageBodyDiscoveryStatusBtnDiscoverContinueCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.DiscoveryStatus>(view);
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Page>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Margin.Top = 5;
			view.Css.BackgroundColor = "#52becc";
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Page #Body DiscoveryStatus .discover-gage")]
	[CssBody(@"width: 90px;")]
	class PageBodyDiscoveryStatusDiscoverGageCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.DiscoveryStatus>(view);
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Page>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 90;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "Page #Body DiscoveryStatus .discover-gage #stGage")]
	[CssBody(@"width: 160px; padding: 0px; margin-left: -40px;")]
	class PageBodyDiscoveryStatusDiscoverGageStGageCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByCssClass(view, "discover-gage");
			if (view == null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.DiscoveryStatus>(view);
			if (view == null) return false;
			view = CssEngine.FindParentById(view, "Body");
			if (view == null) return false;
			view = CssEngine.FindParentByType<Zebble.Page>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Width = 160;
			StylesheetPropertyExtensions.Padding(view.Css, 0);
			view.Css.Margin.Left = -40;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "FeedbackOptionsPage TextView.title")]
	[CssBody(@"padding-bottom: 0; margin-top: 30px; font-size: 17px;")]
	class FeedbackOptionsPageTextViewTitleCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (!(view is Zebble.TextView) || !HasClass(view, "title")) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.FeedbackOptionsPage>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Zebble.TextView)untypedView;
			view.Css.Font.Size = 17;
			view.Css.Padding.Bottom = 0;
			view.Css.Margin.Top = 30;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "FeedbackPage ImageView#Header")]
	[CssBody(@"height: 120px; width: 100%; text-align: center; background-position: center;")]
	class FeedbackPageImageViewHeaderCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (!(view is Zebble.ImageView) || (view.Id != "Header")) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.FeedbackPage>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Zebble.ImageView)untypedView;
			view.Css.Height = 120;
			view.Css.Width = 100.Percent();
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.BackgroundImageAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "FeedbackOptionsPage ImageView#Header")]
	[CssBody(@"height: 120px; width: 100%; text-align: center; background-position: center;")]
	class FeedbackOptionsPageImageViewHeaderCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			if (!(view is Zebble.ImageView) || (view.Id != "Header")) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.FeedbackOptionsPage>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View untypedView)
		{
			var view = (Zebble.ImageView)untypedView;
			view.Css.Height = 120;
			view.Css.Width = 100.Percent();
			view.Css.TextAlignment = Alignment.Middle;
			view.Css.BackgroundImageAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}

	[EscapeGCop("Auto-generated")]
	[CssSelector("Styles\\Common.css", "FeedbackOptionsPage #TitleText")]
	[CssBody(@"margin-top: 20px; font-size: 18px; margin-bottom: 20px; text-align: center;")]
	class FeedbackOptionsPageTitleTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentByType<global::UI.Pages.FeedbackOptionsPage>(view);
			if (view == null) return false;
			return true;
		}

		public override Task Apply(View view)
		{
			view.Css.Font.Size = 18;
			view.Css.Margin.Top = 20;
			view.Css.Margin.Bottom = 20;
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}
}
