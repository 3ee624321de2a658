/*
 * Styles the quote icons of word-example modules, parts of the Challenge page, and views inside
 * BaseCard and ChallengeCard modules, with one CssRule subclass per selector. Each Matches walks
 * up the parent chain from the candidate view with one test per selector part, innermost first.
 * Each search starts from the ancestor the previous one found, so the ancestors must nest in that
 * order, and the method returns false as soon as one part finds nothing. Apply then writes fixed
 * values into the view's Css and returns an already completed task, since nothing is awaited.
 */
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Dark variant chosen by a "dark-mode" CSS class on an ancestor; Apply swaps only the quote
    /// image to the white icon and leaves every other property alone.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:207", ".dark-mode WordExample #StartQuote")]
    [CssBody("background-image: url(\"Images/Icons/white/quote.png\");")]
    class DarkModeWordExampleStartQuoteCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.WordExample>(view);
    		if (view is null) return false;
    		// The class search starts from the WordExample ancestor found above, so a "dark-mode"
    		// class set only on views below that ancestor does not make the rule match.
    		view = CssEngine.FindParentByCssClass(view, "dark-mode");
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    view.Css.BackgroundImagePath = "Images/Icons/white/quote.png";
    		return Task.CompletedTask;
    	}
    }

    /// <summary>
    /// Same white-icon swap as the class-based rule above, but chosen by a "dark" pseudo state on
    /// an enclosing Page instead of a CSS class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:207", "Page:dark WordExample #StartQuote")]
    [CssBody("background-image: url(\"Images/Icons/white/quote.png\");")]
    class PageDarkWordExampleStartQuoteCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.WordExample>(view);
    		if (view is null) return false;
    	
    		// The walk begins at the WordExample's parent. A Page without "dark" as a whole,
    		// case-sensitive word in its pseudo state does not stop it, so a dark Page further up
    		// still matches; running past the root (null parent) gives false.
    		view = view.parent;
    		while (true)
    	{
    		if (view is null) return false;
    		if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
    		view = view.parent;
    		}
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    view.Css.BackgroundImagePath = "Images/Icons/white/quote.png";
    		return Task.CompletedTask;
    	}
    }

    /// <summary>
    /// Base look of the start quote inside a SmartWordExample: a 26 by 26 black icon drawn with
    /// z-index 2.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "SmartWordExample #StartQuote")]
    [CssBody("width: 26px; height: 26px; background-image: url(\"Images/Icons/black/quote.png\"); z-index: 2; margin-bottom: -13px; margin-left: 11px;")]
    class SmartWordExampleStartQuoteCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.SmartWordExample>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    view.Css.Height = 26;
		    view.Css.Width = 26;
		    // The bottom margin of -13 is exactly half of the 26-pixel height set above.
		    view.Css.Margin.Bottom = -13;
		    view.Css.Margin.Left = 11;
		    view.Css.ZIndex = 2;
		    view.Css.BackgroundImagePath = "Images/Icons/black/quote.png";
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "SmartWordExample SpannableTextView")]
    [CssBody("padding: 20px 15px; font-size: 18px;")]
    class SmartWordExampleSpannableTextViewCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.SmartWordExample>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	/// <summary>
    	/// The cast throws InvalidCastException for any view that is not a SpannableTextView, so
    	/// only such views may be passed to Apply.
    	/// </summary>
    	public override Task Apply(View untypedView)
    	{
    		var view = (Zebble.SpannableTextView)untypedView;
		    view.Css.Font.Size = 18;
		    // The body shorthand "20px 15px" becomes 20 on the top and bottom and 15 on the left
		    // and right.
		    view.Css.Padding(vertical: 20, horizontal: 15);
    		return Task.CompletedTask;
    	}
    }

    /// <summary>
    /// Class-based dark variant for SmartWordExample. It sets only the image, so the size, margins
    /// and z-index written by SmartWordExampleStartQuoteCssRule are left untouched.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:209", ".dark-mode SmartWordExample #StartQuote")]
    [CssBody("background-image: url(\"Images/Icons/white/quote.png\");")]
    class DarkModeSmartWordExampleStartQuoteCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.SmartWordExample>(view);
    		if (view is null) return false;
    		view = CssEngine.FindParentByCssClass(view, "dark-mode");
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    view.Css.BackgroundImagePath = "Images/Icons/white/quote.png";
    		return Task.CompletedTask;
    	}
    }

    /// <summary>
    /// Page-based dark variant for SmartWordExample, with the same upward search for a Page whose
    /// pseudo state holds the whole word "dark".
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:209", "Page:dark SmartWordExample #StartQuote")]
    [CssBody("background-image: url(\"Images/Icons/white/quote.png\");")]
    class PageDarkSmartWordExampleStartQuoteCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.SmartWordExample>(view);
    		if (view is null) return false;
    	
    		// As in the WordExample version, non-dark Pages are passed over and the walk ends with
    		// false only at the root.
    		view = view.parent;
    		while (true)
    	{
    		if (view is null) return false;
    		if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
    		view = view.parent;
    		}
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    view.Css.BackgroundImagePath = "Images/Icons/white/quote.png";
    		return Task.CompletedTask;
    	}
    }

    /// <summary>
    /// Moves the heart icon's spacing from the right side to the left: the right margin becomes 0
    /// and the left margin 5.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("", "Challenge #HeartIcon")]
    [CssBody("margin-right: 0; margin-left: 5px;")]
    class ChallengeHeartIconCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    view.Css.Margin.Right = 0;
		    view.Css.Margin.Left = 5;
    		return Task.CompletedTask;
    	}
    }

    /// <summary>
    /// Base size and placement of the heart text on the Challenge page. The "infinite" rule below
    /// overrides part of it.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "Challenge #HeartText")]
    [CssBody("width: 40px; height: 40px; margin-top: 15px; margin-left: -7px; font-size: 12px;")]
    class ChallengeHeartTextCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    view.Css.Height = 40;
		    view.Css.Width = 40;
		    view.Css.Font.Size = 12;
		    view.Css.Margin.Top = 15;
		    // The negative left margin of -7 pulls the text back toward the preceding view.
		    view.Css.Margin.Left = -7;
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:211", "Challenge #HeartText.infinite")]
    [CssBody("font-size: 25px; margin-top: 20px; margin-left: -5px;")]
    class ChallengeHeartTextInfiniteCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		// The view's own id and class are tested before the ancestor walk, so views that are
    		// not the infinite heart text are turned away without searching parents.
    		if (view.Id != "HeartText" || !HasClass(view, "infinite")) return false;
    		view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	/// <summary>
    	/// Where both heart-text rules apply, this one changes the font size from 12 to 25, the top
    	/// margin from 15 to 20 and the left margin from -7 to -5. It keeps the 40 by 40 size.
    	/// </summary>
    	public override Task Apply(View view)
    	{
		    view.Css.Font.Size = 25;
		    view.Css.Margin.Top = 20;
		    view.Css.Margin.Left = -5;
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "Challenge NavigationBar.with-back-button > TextView#Title")]
    [CssBody("padding-left: 0;")]
    class ChallengeNavigationBarWithBackButtonTextViewTitleCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		// The view itself must be a TextView with id "Title"; other views are rejected before
    		// any parent is read.
    		if (!(view is Zebble.TextView) || view.Id != "Title") return false;
    		// The ">" child combinator is checked with a single step rather than a walk. The
    		// title's direct parent must be a NavigationBar with the "with-back-button" class, and
    		// a NavigationBar further up does not count.
    		view = view.parent;
    		if (view is null) return false;
    		if (!(view is Zebble.NavigationBar) || !HasClass(view, "with-back-button")) return false;
    		view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View untypedView)
    	{
    		// Safe to cast here only because Matches has already required a TextView.
    		var view = (Zebble.TextView)untypedView;
		    view.Css.Padding.Left = 0;
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "Challenge #BodyScroller")]
    [CssBody("background: #fff;")]
    class ChallengeBodyScrollerCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    view.Css.BackgroundColor = "#fff";
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:213", "Challenge #BodyScroller #Body")]
    [CssBody("padding: 0;")]
    class ChallengeBodyScrollerBodyCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		// BodyScroller is searched first and the Challenge page from there, so the
    		// BodyScroller must lie between the view and the page.
    		view = CssEngine.FindParentById(view, "BodyScroller");
    		if (view is null) return false;
    		view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    // The single argument sets the padding to 0 on all four sides, matching "padding: 0".
		    view.Css.Padding(0);
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "Challenge #CardsContainer")]
    [CssBody("height: calc(\"Container\");")]
    class ChallengeCardsContainerCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    // Length.AutoStrategy.Container is the value the body's calc("Container") height is
		    // turned into.
		    view.Css.Height = Length.AutoStrategy.Container;
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "Challenge #NotSure")]
    [CssBody("TransformOrigin: \"0.5 0.5\"; padding: 7px 17px 4px 17px; border-radius: 4px; text-align: center; vertical-align: middle; margin-top: 15px; margin-bottom: 10px; width: 160px; font-family: \"Poppins-Light.otf#Poppins\"; color: #3A1251;")]
    class ChallengeNotSureCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    // The width of 160 comes straight from the body's width of 160px.
		    view.Css.Width = 160;
		    view.Css.Font.Name = "Poppins-Light.otf#Poppins";
		    // The arguments follow the shorthand order top, right, bottom, left: 7, 17, 4 and 17.
		    view.Css.Padding(top: 7, right: 17, bottom: 4, left: 17);
		    view.Css.Margin.Top = 15;
		    view.Css.Margin.Bottom = 10;
		    // TransformOrigin is set on the view itself rather than through its Css object.
		    view.TransformOrigin = "0.5 0.5";
		    view.Css.BorderRadius = 4;
		    view.Css.TextAlignment = Alignment.Middle;
		    view.Css.TextAlignment = Alignment.Middle;
		    view.Css.TextColor = "#3A1251";
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:215", "Challenge #Navigator TextView")]
    [CssBody("height: 20px; width: 100px; text-align: center; margin: 10px; font-size: 19px;")]
    class ChallengeNavigatorTextViewCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		// Navigator must lie between the view and the Challenge page, because the page search
    		// starts from the Navigator ancestor.
    		view = CssEngine.FindParentById(view, "Navigator");
    		if (view is null) return false;
    		view = CssEngine.FindParentByType<global::UI.Pages.Challenge>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View untypedView)
    	{
    		// Apply accepts only TextViews; a view of any other type makes the cast throw.
    		var view = (Zebble.TextView)untypedView;
		    view.Css.Height = 20;
		    view.Css.Width = 100;
		    view.Css.Font.Size = 19;
		    // A single value gives every side a margin of 10, as in "margin: 10px".
		    view.Css.Margin(10);
		    view.Css.TextAlignment = Alignment.Middle;
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "BaseCard ScrollView")]
    [CssBody("height: calc(\"Container\");")]
    class BaseCardScrollViewCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.BaseCard>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View untypedView)
    	{
    		// The cast requires a ScrollView, matching the type named in the selector.
    		var view = (Zebble.ScrollView)untypedView;
		    view.Css.Height = Length.AutoStrategy.Container;
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "BaseCard TextView")]
    [CssBody("color: #3A1251; text-align: center;")]
    class BaseCardTextViewCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.BaseCard>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View untypedView)
    	{
    		// Every TextView under a BaseCard gets this color and centered text.
    		var view = (Zebble.TextView)untypedView;
		    view.Css.TextColor = "#3A1251";
		    view.Css.TextAlignment = Alignment.Middle;
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:217", "BaseCard WordExample")]
    [CssBody("padding: 20px;")]
    class BaseCardWordExampleCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.BaseCard>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View untypedView)
    	{
    		// The cast accepts only WordExample views; any other type throws.
    		var view = (global::UI.Modules.WordExample)untypedView;
		    // "padding: 20px" with one value becomes 20 on every side.
		    view.Css.Padding(20);
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "BaseCard SmartWordExample")]
    [CssBody("padding: 20px;")]
    class BaseCardSmartWordExampleCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.BaseCard>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View untypedView)
    	{
    		// Same as the WordExample rule above, but the cast requires a SmartWordExample.
    		var view = (global::UI.Modules.SmartWordExample)untypedView;
		    view.Css.Padding(20);
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "ChallengeCard #ContentContainer")]
    [CssBody("z-index: 1;")]
    class ChallengeCardContentContainerCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    // z-index 1 places the content container above siblings with a lower z-index in the
		    // same parent.
		    view.Css.ZIndex = 1;
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:219", "ChallengeCard #ContentContainer #ChoicesContainer")]
    [CssBody("padding: 0 5px;")]
    class ChallengeCardContentContainerChoicesContainerCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		// ContentContainer is found first and the ChallengeCard is searched from there, so the
    		// container must sit inside the card.
    		view = CssEngine.FindParentById(view, "ContentContainer");
    		if (view is null) return false;
    		view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    // The shorthand "0 5px" gives no vertical padding and 5 on the left and right.
		    view.Css.Padding(vertical: 0, horizontal: 5);
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ChallengeCard #ContentContainer #ChoicesContainer Button")]
    [CssBody("background-color: #D9DDED; border-radius: 5px;")]
    class ChallengeCardContentContainerChoicesContainerButtonCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		// Three ancestors are required in order: ChoicesContainer, then ContentContainer above
    		// it, then ChallengeCard above that.
    		view = CssEngine.FindParentById(view, "ChoicesContainer");
    		if (view is null) return false;
    		view = CssEngine.FindParentById(view, "ContentContainer");
    		if (view is null) return false;
    		view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View untypedView)
    	{
    		// Only Buttons may reach Apply, because the cast throws for any other view type.
    		var view = (Zebble.Button)untypedView;
		    view.Css.BackgroundColor = "#D9DDED";
		    view.Css.BorderRadius = 5;
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "ChallengeCard #ContentContainer #ChoicesContainer ChoiceButton #IndexLetter")]
    [CssBody("width: 23px; border-radius: 5px; color: #32BDD2;")]
    class ChallengeCardContentContainerChoicesContainerChoiceButtonIndexLetterCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		// ChoiceButton is the innermost ancestor, and the id searches then continue outward
    		// from it, so the button must sit inside ChoicesContainer.
    		view = CssEngine.FindParentByType<global::UI.Modules.ChoiceButton>(view);
    		if (view is null) return false;
    		view = CssEngine.FindParentById(view, "ChoicesContainer");
    		if (view is null) return false;
    		view = CssEngine.FindParentById(view, "ContentContainer");
    		if (view is null) return false;
    		view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View view)
    	{
		    // A fixed width of 23 and rounded corners of radius 5 are set, and the letter is
		    // colored #32BDD2.
		    view.Css.Width = 23;
		    view.Css.BorderRadius = 5;
		    view.Css.TextColor = "#32BDD2";
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:221", "ChallengeCard #ContentContainer #ChoicesContainer Row.word-row TextView")]
    [CssBody("font-size: 25px;")]
    class ChallengeCardContentContainerChoicesContainerRowWordRowTextViewCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		// The search starts at the parent, so the view itself is never taken as the Row. Rows
    		// without the "word-row" class are passed over until one has it, and if none does the
    		// rule does not match.
    		view = view.parent;
    		while (true)
    	{
    		if (view is null) return false;
    		if (view is Zebble.Row && HasClass(view, "word-row")) break;
    		view = view.parent;
    		}
    		// ChoicesContainer is searched from the matched Row upward, so the Row must lie inside
    		// it.
    		view = CssEngine.FindParentById(view, "ChoicesContainer");
    		if (view is null) return false;
    		view = CssEngine.FindParentById(view, "ContentContainer");
    		if (view is null) return false;
    		view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View untypedView)
    	{
    		var view = (Zebble.TextView)untypedView;
		    // Word rows get size 25, while question rows in the next rule get 12.
		    view.Css.Font.Size = 25;
    		return Task.CompletedTask;
    	}
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ChallengeCard #ContentContainer #ChoicesContainer Row.question-row TextView")]
    [CssBody("font-size: 12px;")]
    class ChallengeCardContentContainerChoicesContainerRowQuestionRowTextViewCssRule : CssRule
    {
    	public override bool Matches(View view)
    	{
    		// Same nearest-Row walk as the word-row rule, but the Row must carry the
    		// "question-row" class.
    		view = view.parent;
    		while (true)
    	{
    		if (view is null) return false;
    		if (view is Zebble.Row && HasClass(view, "question-row")) break;
    		view = view.parent;
    		}
    		view = CssEngine.FindParentById(view, "ChoicesContainer");
    		if (view is null) return false;
    		view = CssEngine.FindParentById(view, "ContentContainer");
    		if (view is null) return false;
    		view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
    		if (view is null) return false;
    	
    		return true;
    	}
    	
    	public override Task Apply(View untypedView)
    	{
    		// Only TextViews may reach Apply; any other view type makes the cast throw.
    		var view = (Zebble.TextView)untypedView;
		    view.Css.Font.Size = 12;
    		return Task.CompletedTask;
    	}
    }
}
