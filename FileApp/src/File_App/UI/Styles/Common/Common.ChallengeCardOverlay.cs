namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Sets the background image of a view whose ancestors run ChallengeCard, then
	/// OverlayContainer, then a ProgressContainer with the "wrong" class. The attributes record the
	/// stylesheet selector and the declaration this class applies.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:32", "ChallengeCard #OverlayContainer #ProgressContainer.wrong #PronounceIcon")]
	[CssBody("background-image: url(\"/Images/Icons/redSpeaker.png\");")]
	internal class ChallengeCardOverlayContainerProgressContainerWrongPronounceIconCssRule : CssRule
	{
		/// <summary>
		/// Only ancestors are tested here. The view's own Id is never read, so a true result means
		/// only that the ancestor chain fits the selector.
		/// </summary>
		public override bool Matches(View view)
		{
			// Starting at the parent turns the ProgressContainer test into a strict ancestor test,
			// as the descendant relation in the selector requires. The view itself can never
			// satisfy it.
			view = view.parent;
			// Climbs one ancestor per pass to the nearest view whose Id is ProgressContainer and
			// that has the "wrong" class. A ProgressContainer without that class is passed over
			// and the climb goes on. Running past the root, where parent is null, returns false.
			while (true) {
				if (view == null) { return false; }
				if (view.Id == "ProgressContainer" && HasClass(view, "wrong")) { break; }
				
				view = view.parent;
			}
			
			// Each lookup starts from the previous match, so the ancestors must nest in selector
			// order. Example: ChallengeCard > OverlayContainer > ProgressContainer.wrong > icon
			// passes every step and returns true. If OverlayContainer sat above ChallengeCard
			// instead, the last lookup would find nothing and return false.
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "/Images/Icons/redSpeaker.png";
			// All the work is synchronous, so an already completed task is returned.
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Uses the same ancestor chain as the rule above but sets a different background image.
	/// Neither Matches reads the view's own Id, so any view both rules are tested against gets the
	/// same answer from each.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:33", "ChallengeCard #OverlayContainer #ProgressContainer.wrong #AnswerResultIcon")]
	[CssBody("background-image: url(\"/Images/Icons/Chevron_Raspberry.png\");")]
	internal class ChallengeCardOverlayContainerProgressContainerWrongAnswerResultIconCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = view.parent;
			while (true) {
				if (view == null) { return false; }
				// Same climb as above: find the nearest ancestor with Id ProgressContainer and the
				// "wrong" class, or return false at the root.
				if (view.Id == "ProgressContainer" && HasClass(view, "wrong")) { break; }
				
				view = view.parent;
			}
			
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			view.Css.BackgroundImagePath = "/Images/Icons/Chevron_Raspberry.png";
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Sets the background color of an active "step" view inside a wrong ProgressContainer of the
	/// overlay.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:34", "ChallengeCard #OverlayContainer #ProgressContainer.wrong .step:active")]
	[CssBody("background: #FA1E64;")]
	internal class ChallengeCardOverlayContainerProgressContainerWrongStepActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view itself is checked first: it needs the "step" class and "active" as a whole
			// word in its pseudo state. Failing either returns false before any ancestor walk
			// runs.
			if (!HasClass(view, "step") || !view.PseudoCssState.ContainsWholeWord("active", true)) { return false; }
			
			view = view.parent;
			while (true) {
				if (view == null) { return false; }
				if (view.Id == "ProgressContainer" && HasClass(view, "wrong")) { break; }
				
				view = view.parent;
			}
			
			// Reached only after a wrong ProgressContainer was found, so the OverlayContainer must
			// sit above that container.
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#FA1E64";
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Gives a fixed height to views under an OverlayContainer that is itself inside a
	/// ChallengeCard.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:35", "ChallengeCard #OverlayContainer #ExamplesCarousel")]
	[CssBody("height: 200px;")]
	internal class ChallengeCardOverlayContainerExamplesCarouselCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Two ancestor lookups are made: first an OverlayContainer, then a ChallengeCard above
			// it. A miss at either step returns false.
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			// The 200px declaration becomes the plain number 200 on Css.Height.
			view.Css.Height = 200;
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Sizes, spaces and colors views under an OverlayContainer inside a ChallengeCard.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:36", "ChallengeCard #OverlayContainer .slide-step")]
	[CssBody("margin: 0 2px 0 2px; width: 8px; height: 8px; background-color: #D9DDED;")]
	internal class ChallengeCardOverlayContainerSlideStepCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The slide-step class is not tested in this method. Any view with an OverlayContainer
			// inside a ChallengeCard above it returns true.
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			view.Css.Height = 8;
			view.Css.Width = 8;
			// "margin: 0 2px 0 2px" is written in CSS top, right, bottom, left order. The named
			// arguments therefore give 2 on the left and right and 0 on the top and bottom.
			view.Css.Margin(top: 0, right: 2, bottom: 0, left: 2);
			view.Css.BackgroundColor = "#D9DDED";
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Active form of the slide-step rule, which changes only the background color.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer .slide-step:active")]
	[CssBody("background-color: #32BDD2;")]
	internal class ChallengeCardOverlayContainerSlideStepActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view itself must carry the "slide-step" class and have "active" as a whole word
			// in its pseudo state. Both are checked before the ancestors are walked.
			if (!HasClass(view, "slide-step") || !view.PseudoCssState.ContainsWholeWord("active", true)) { return false; }
			
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Pads views under an OverlayContainer inside a ChallengeCard.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:38", "ChallengeCard #OverlayContainer #Buttons")]
	[CssBody("padding: 10px;")]
	internal class ChallengeCardOverlayContainerButtonsCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			// The single-value form sets all four sides to 10, as the one-value "padding: 10px"
			// does.
			view.Css.Padding(10);
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Sets size, side margins, color and rounding for views under a Buttons container in the
	/// overlay.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:38", "ChallengeCard #OverlayContainer #Buttons #ChatButton")]
	[CssBody("width: 100px; margin-left: 15px; margin-right: 15px; background: #D9DDED; border-radius: 20px;")]
	internal class ChallengeCardOverlayContainerButtonsChatButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Lookups run from inner to outer: Buttons first, then an OverlayContainer above it,
			// then a ChallengeCard above that.
			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			view.Css.Width = 100;
			// Only the left and right margins are set here. Top and bottom are left as they are.
			view.Css.Margin.Left = 15;
			view.Css.Margin.Right = 15;
			view.Css.BackgroundColor = "#D9DDED";
			view.Css.BorderRadius = 20;
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Sizes and spaces image views below ChatButton.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:38", "ChallengeCard #OverlayContainer #Buttons #ChatButton ImageView")]
	[CssBody("margin-left: 5px; height: 48px; width: 30px;")]
	internal class ChallengeCardOverlayContainerButtonsChatButtonImageViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Four nested lookups run in order: ChatButton, Buttons, OverlayContainer,
			// ChallengeCard. Each starts from the previous hit, and the first miss returns false.
			view = CssEngine.FindParentById(view, "ChatButton");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View untypedView)
		{
			// Precondition: the view must be an ImageView. Any other type makes this cast throw
			// InvalidCastException.
			var view = (ImageView)untypedView;
			view.Css.Height = 48;
			view.Css.Width = 30;
			view.Css.Margin.Left = 5;
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Styles text views below ChatButton, giving them the same 48 height as the image rule.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:38", "ChallengeCard #OverlayContainer #Buttons #ChatButton TextView")]
	[CssBody("width: calc(\"content\"); font-size: 13px; margin-left: 5px; vertical-align: middle; height: 48px; top: 0;")]
	internal class ChallengeCardOverlayContainerButtonsChatButtonTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "ChatButton");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View untypedView)
		{
			// Precondition: the view must be a TextView, or this cast throws InvalidCastException.
			var view = (TextView)untypedView;
			view.Css.Height = 48;
			// calc("content") becomes the Content auto strategy, so the width follows the view's
			// own content rather than a fixed number.
			view.Css.Width = Length.AutoStrategy.Content;
			view.Css.Font.Size = 13;
			view.Css.Margin.Left = 5;
			// The "vertical-align: middle" declaration is carried by setting TextAlignment to
			// Middle.
			view.Css.TextAlignment = Alignment.Middle;
			// The "top: 0" declaration is written to Css.Y.
			view.Css.Y = 0;
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Styles the ContinueButton inside the overlay's Buttons container.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #Buttons #ContinueButton")]
	[CssBody("border-radius: 23px; height: 46px; width: calc(\"Container\"); margin-right: 15px; background: #32BDD2;")]
	internal class ChallengeCardOverlayContainerButtonsContinueButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			view.Css.Height = 46;
			// calc("Container") becomes the Container auto strategy, so the width comes from the
			// containing view. The border radius of 23 is half the height of 46.
			view.Css.Width = Length.AutoStrategy.Container;
			view.Css.Margin.Right = 15;
			view.Css.BorderRadius = 23;
			view.Css.BackgroundColor = "#32BDD2";
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Sets height and text color for the ReviewText view under ContinueButton.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:41", "ChallengeCard #OverlayContainer #Buttons #ContinueButton #ReviewText")]
	[CssBody("height: calc(\"Container\"); color: #FFFFFF;")]
	internal class ChallengeCardOverlayContainerButtonsContinueButtonReviewTextCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Four nested lookups run from ContinueButton out to ChallengeCard, each searching
			// above the previous match.
			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			// The height follows the container through the Container auto strategy. The text color
			// is set straight from the declared hex string.
			view.Css.Height = Length.AutoStrategy.Container;
			view.Css.TextColor = "#FFFFFF";
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Sizes, pads and colors the MoreOptions area inside ContinueButton.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #Buttons #ContinueButton #MoreOptions")]
	[CssBody("background-color: #33AFC8; width: 50px; height: 45px; padding-top: 10px; padding-bottom: 10px;")]
	internal class ChallengeCardOverlayContainerButtonsContinueButtonMoreOptionsCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			view.Css.Height = 45;
			view.Css.Width = 50;
			// Only the top and bottom padding are set, to 10 each. Left and right padding are not
			// touched.
			view.Css.Padding.Top = 10;
			view.Css.Padding.Bottom = 10;
			view.Css.BackgroundColor = "#33AFC8";
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Sizes image views inside MoreOptions and gives them a background image.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:45", "ChallengeCard #OverlayContainer #Buttons #ContinueButton #MoreOptions ImageView")]
	[CssBody("width: 25px; height: 25px; background-image: url(\"/Images/Icons/white/calendar.png\");")]
	internal class ChallengeCardOverlayContainerButtonsContinueButtonMoreOptionsImageViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// This is the deepest chain in the file, with five nested lookups: MoreOptions,
			// ContinueButton, Buttons, OverlayContainer, ChallengeCard. Each starts from the
			// previous hit.
			view = CssEngine.FindParentById(view, "MoreOptions");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View untypedView)
		{
			// Precondition: the view must be an ImageView, or this cast throws
			// InvalidCastException.
			var view = (ImageView)untypedView;
			view.Css.Height = 25;
			view.Css.Width = 25;
			view.Css.BackgroundImagePath = "/Images/Icons/white/calendar.png";
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Active form of the MoreOptions image rule, which swaps only the background image.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:45", "ChallengeCard #OverlayContainer #Buttons #ContinueButton #MoreOptions ImageView:active")]
	[CssBody("background-image: url(\"/Images/Icons/calendar-red.png\");")]
	internal class ChallengeCardOverlayContainerButtonsContinueButtonMoreOptionsImageViewActiveCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view itself is checked first: it must be an ImageView and have "active" as a
			// whole word in its pseudo state.
			if (!(view is ImageView) || !view.PseudoCssState.ContainsWholeWord("active", true)) { return false; }
			
			view = CssEngine.FindParentById(view, "MoreOptions");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "ContinueButton");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "Buttons");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentById(view, "OverlayContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View untypedView)
		{
			// Matches already requires an ImageView, so this cast holds for any view that Matches
			// accepted.
			var view = (ImageView)untypedView;
			view.Css.BackgroundImagePath = "/Images/Icons/calendar-red.png";
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Pads views inside a DefinitionWordChallengeCard.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:45", "DefinitionWordChallengeCard #QuestionContainer")]
	[CssBody("padding: 20px;")]
	internal class DefinitionWordChallengeCardQuestionContainerCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The only test is for a DefinitionWordChallengeCard ancestor. No QuestionContainer
			// lookup happens in this method.
			view = CssEngine.FindParentByType<global::UI.Modules.DefinitionWordChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			// Sets 20 on all four sides.
			view.Css.Padding(20);
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Sets font size and alignment for text views in the QuestionContainer of a
	/// DefinitionWordChallengeCard.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:45", "DefinitionWordChallengeCard #QuestionContainer TextView")]
	[CssBody("font-size: 17px; text-align: center;")]
	internal class DefinitionWordChallengeCardQuestionContainerTextViewCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// QuestionContainer is looked up first, then the card above it. A miss at either step
			// returns false.
			view = CssEngine.FindParentById(view, "QuestionContainer");
			if (view == null) { return false; }
			
			view = CssEngine.FindParentByType<global::UI.Modules.DefinitionWordChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View untypedView)
		{
			var view = (TextView)untypedView;
			view.Css.Font.Size = 17;
			// The "text-align: center" declaration maps to Alignment.Middle.
			view.Css.TextAlignment = Alignment.Middle;
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Gives views of type GivenExampleConfirmChallengeCard a fixed height.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:2", "GivenExampleConfirmChallengeCard")]
	[CssBody("height: 80px;")]
	internal class GivenExampleConfirmChallengeCardCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// No ancestor appears in this selector, so Matches accepts every view and adds no
			// condition of its own.
			return true;
		}
		
		public override Task Apply(View untypedView)
		{
			// Precondition: the view must be a GivenExampleConfirmChallengeCard, or this cast
			// throws InvalidCastException.
			var view = (global::UI.Modules.GivenExampleConfirmChallengeCard)untypedView;
			view.Css.Height = 80;
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Rounds ChoiceButton corners inside a choice-row Row of a GivenExampleConfirmChallengeCard.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:48", "GivenExampleConfirmChallengeCard Row.choice-row ChoiceButton")]
	[CssBody("border-radius: 25px;")]
	internal class GivenExampleConfirmChallengeCardRowChoiceRowChoiceButtonCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// Climbs from the parent to the nearest ancestor that is a Row and has the
			// "choice-row" class. Because the test uses "is", subclasses of Row also qualify. Rows
			// without the class are skipped, and reaching the root returns false.
			view = view.parent;
			while (true) {
				if (view == null) { return false; }
				if (view is Zebble.Row && HasClass(view, "choice-row")) { break; }
				
				view = view.parent;
			}
			
			// The card must sit above the matched row, not merely somewhere above the button.
			view = CssEngine.FindParentByType<global::UI.Modules.GivenExampleConfirmChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View untypedView)
		{
			// Precondition: the view must be a ChoiceButton, or this cast throws
			// InvalidCastException.
			var view = (global::UI.Modules.ChoiceButton)untypedView;
			view.Css.BorderRadius = 25;
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Highlights the ChoiceButton that carries the "at-index-1" class within a choice row.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:50", "GivenExampleConfirmChallengeCard Row.choice-row ChoiceButton.at-index-1")]
	[CssBody("background: #32BDD2; color: white;")]
	internal class GivenExampleConfirmChallengeCardRowChoiceRowChoiceButtonAtIndex1CssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The view itself must be a ChoiceButton with the "at-index-1" class. A false here
			// skips the ancestor walk.
			if (!(view is global::UI.Modules.ChoiceButton) || !HasClass(view, "at-index-1")) { return false; }
			
			view = view.parent;
			while (true) {
				if (view == null) { return false; }
				if (view is Zebble.Row && HasClass(view, "choice-row")) { break; }
				
				view = view.parent;
			}
			
			view = CssEngine.FindParentByType<global::UI.Modules.GivenExampleConfirmChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View untypedView)
		{
			var view = (global::UI.Modules.ChoiceButton)untypedView;
			view.Css.BackgroundColor = "#32BDD2";
			// White comes from the library's Colors constant rather than a hex string.
			view.Css.TextColor = Colors.White;
			return Task.CompletedTask;
		}
	}
}
namespace File_App.UI.Styles.Common
{
	using Olive;
	using Zebble;
	using Zebble.Services;
	using System.Threading.Tasks;
	
	/// <summary>
	/// Sets the text color of the IndexLetter view inside the highlighted ChoiceButton.
	/// </summary>
	[EscapeGCop("Auto-generated")]
	[CssSelector("App.UI/Styles/Templates/Popup.scss:51", "GivenExampleConfirmChallengeCard Row.choice-row ChoiceButton.at-index-1 #IndexLetter")]
	[CssBody("color: #FFFFFF;")]
	internal class GivenExampleConfirmChallengeCardRowChoiceRowChoiceButtonAtIndex1IndexLetterCssRule : CssRule
	{
		public override bool Matches(View view)
		{
			// The first climb finds the nearest ancestor that is a ChoiceButton with the
			// "at-index-1" class.
			view = view.parent;
			while (true) {
				if (view == null) { return false; }
				if (view is global::UI.Modules.ChoiceButton && HasClass(view, "at-index-1")) { break; }
				
				view = view.parent;
			}
			
			// Moving to the button's parent makes the row search begin above the button, so the
			// Row must be an ancestor of that button. Example: card > Row.choice-row >
			// ChoiceButton.at-index-1 > IndexLetter passes both loops and then the card lookup.
			view = view.parent;
			while (true) {
				if (view == null) { return false; }
				if (view is Zebble.Row && HasClass(view, "choice-row")) { break; }
				
				view = view.parent;
			}
			
			view = CssEngine.FindParentByType<global::UI.Modules.GivenExampleConfirmChallengeCard>(view);
			if (view == null) { return false; }
			
			return true;
		}
		
		public override Task Apply(View view)
		{
			// The color is applied without a cast, so any view type that matched can take it.
			view.Css.TextColor = "#FFFFFF";
			return Task.CompletedTask;
		}
	}
}
