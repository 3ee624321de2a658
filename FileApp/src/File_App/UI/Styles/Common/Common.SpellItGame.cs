/*
 * Style rules for the spelling game page, its answers page and the progress step module, each
 * class matching one selector from Styles\Common.css as recorded in its CssSelector attribute.
 * Each rule works in two calls: Matches decides whether a view sits under the ancestors the
 * selector names, and Apply writes the declared values onto the view's Css object. Matches walks
 * upward one ancestor at a time, and each search starts from the ancestor the previous search
 * found, so the selector's nesting order is enforced. The selector's rightmost part is never
 * tested in Matches. Apply works synchronously, returns an already completed task and keeps no
 * state between calls.
 */
using Zebble;
using UI.Modules;
using UI.Pages;
namespace File_App.UI.Styles.Common
{
	using System.Threading.Tasks;
	using Zebble.Services;
    
    /// <summary>
    /// Image inside the definition container: it fills its parent, fits the background image inside
    /// it, centres it and rounds the corners.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameView #BodyScrollerWrapper #DefinitionContainer .question-image")]
    [CssBody("width: 100%; height: 100%; background-size: contain; background-position: center; border-radius: 5px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameViewBodyScrollerWrapperDefinitionContainerQuestionImageCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Selector parts are checked right to left, starting with the nearest named ancestor;
            // if the definition container isn't found, there is nothing further up to test.
            view = CssEngine.FindParentById(view, "DefinitionContainer");
            if (view is null) {
                return false;
            }
            // The search resumes from the container just found, so BodyScrollerWrapper must
            // enclose DefinitionContainer rather than merely exist somewhere above the view.
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            // This is the last link of the chain: the wrapper must belong to a SpellItGameView
            // page, and only then does the rule match.
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameView>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Each property is set exactly once here, so the order of the assignments does not change
        /// the result.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            // background-size: contain maps to Stretch.Fit, so the whole image stays visible
            // within the 100% by 100% box, possibly leaving empty bands.
            view.Css.BackgroundImageStretch = Stretch.Fit;
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            view.Css.BackgroundImageAlignment = Alignment.Center;
            // The radius is a plain float that carries the 5px from the CSS body.
            view.Css.Border.Radius = 5F;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The definition element next to the image takes the full height of the container.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameView #BodyScrollerWrapper #DefinitionContainer #Definition")]
    [CssBody("height: 100%;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameViewBodyScrollerWrapperDefinitionContainerDefinitionCssRule : CssRule
    {
        /// <summary>
        /// This uses the same three-step ancestor chain as the image rule: DefinitionContainer,
        /// then BodyScrollerWrapper above it, then a SpellItGameView above that.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "DefinitionContainer");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameView>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 100.Percent();
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Answer text box: a fixed 150 by 30 box with a dark background and white, centred 16pt text.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameView #BodyScrollerWrapper #txtUserAnswer")]
    [CssBody("background-color: #121212; color: white; font-size: 16pt; width: 150px; height: 30px; padding: 10px; border-radius: 5px; margin-bottom: 20px; text-align: center;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameViewBodyScrollerWrapperTxtUserAnswerCssRule : CssRule
    {
        /// <summary>
        /// Only two ancestors are named here, so any view under the wrapper of a SpellItGameView
        /// passes; whether it is the answer box is not checked in this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameView>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            // Bare integers are pixel lengths matching the px units of the CSS body; 16pt becomes
            // the float font size 16.
            view.Css.Height = 30;
            view.Css.Width = 150;
            view.Css.Font.Size = 16F;
            // A single value pads all four sides by 10.
            view.Css.Padding(10F);
            view.Css.Margin.Bottom = 20;
            view.Css.BackgroundColor = "#121212";
            view.Css.TextColor = Colors.White;
            view.Css.Border.Radius = 5F;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Letter tiles for the user's answer; their width is taken from the container instead of a
    /// fixed size.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameView #BodyScrollerWrapper .txt-useranswer-letter")]
    [CssBody("background-color: #5DA3AF; color: white; font-size: 16pt; width: calc(\"Container\"); height: 40px; text-align: center; vertical-align: middle; border-radius: 5px; margin-bottom: 15px; margin-left: 2px; margin-right: 2px; text-align: center;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameViewBodyScrollerWrapperTxtUseranswerLetterCssRule : CssRule
    {
        /// <summary>
        /// This shares the two-ancestor check of the answer box rule, so both rules pass for the
        /// same set of views.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameView>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 40;
            // calc("Container") in the CSS body becomes the Container member of
            // Length.AutoStartegy, so tile width depends on the parent layout.
            view.Css.Width = Length.AutoStartegy.Container;
            view.Css.Font.Size = 16F;
            view.Css.Margin.Bottom = 15;
            view.Css.Margin.Left = 2;
            view.Css.Margin.Right = 2;
            view.Css.BackgroundColor = "#5DA3AF";
            view.Css.TextColor = Colors.White;
            // TextAlignment is assigned three times with the same value, and the repeated
            // assignments leave it at Center.
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            view.Css.Border.Radius = 5F;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A spacer image in the wrapper with a fixed width of 20.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameView #BodyScrollerWrapper #PushSiblingsImage")]
    [CssBody("width: 20px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameViewBodyScrollerWrapperPushSiblingsImageCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameView>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Width = 20;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// This matches the rule above except for the PushSiblingsFurtherImage id; both images end up
    /// 20 wide.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameView #BodyScrollerWrapper #PushSiblingsFurtherImage")]
    [CssBody("width: 20px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameViewBodyScrollerWrapperPushSiblingsFurtherImageCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameView>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Width = 20;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Letter buttons: white background with dark text, small rounded corners and tight spacing.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameView #BodyScrollerWrapper .btn-letter")]
    [CssBody("background-color: white; color: #121212; color: black; border-radius: 5px; padding: 7px 0; margin: 2px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameViewBodyScrollerWrapperBtnLetterCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameView>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            // The two-value shorthand padding: 7px 0 means 7 vertically and 0 horizontally; the
            // null arguments leave the other slots unset.
            view.Css.Padding(null, 0, 7F, null, null, null, null);
            // margin: 2px is a single value, so the first argument sets all four sides to 2.
            view.Css.Margin(2F, null, null, null, null, null, null);
            view.Css.BackgroundColor = Colors.White;
            // The CSS body declares color twice, and the assignments run in that order, so Black,
            // set second, is the value the view keeps.
            view.Css.TextColor = "#121212";
            view.Css.TextColor = Colors.Black;
            view.Css.Border.Radius = 5F;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Skip button: transparent background, white text, 100 wide with 10 of margin on each side.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameView #BodyScrollerWrapper #btnSkip")]
    [CssBody("background-color: transparent; color: white; width: 100px; margin-left: 10px; margin-right: 10px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameViewBodyScrollerWrapperBtnSkipCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameView>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Width = 100;
            view.Css.Margin.Left = 10;
            view.Css.Margin.Right = 10;
            view.Css.BackgroundColor = Colors.Transparent;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// OK button: white background with dark text and the same 100 width as the skip button.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameView #BodyScrollerWrapper #btnOk")]
    [CssBody("background-color: white; color: #121212; width: 100px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameViewBodyScrollerWrapperBtnOkCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameView>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Width = 100;
            view.Css.BackgroundColor = Colors.White;
            view.Css.TextColor = "#121212";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Quit button on the answers page: 140 wide, grey, with a 15 gap on its left.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers #btnQuit")]
    [CssBody("background-color: #e2e2e2; color: #808080; width: 140px; margin-left: 15px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersBtnQuitCssRule : CssRule
    {
        /// <summary>
        /// Only one ancestor is required, so any view inside a SpellItGameAnswers page passes.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Width = 140;
            view.Css.Margin.Left = 15;
            view.Css.BackgroundColor = "#e2e2e2";
            view.Css.TextColor = "#808080";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Start-again button, with the same 140 width as the quit button and white text on a coloured
    /// background.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers #btnStartAgain")]
    [CssBody("background-color: #52becc; color: white; width: 140px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersBtnStartAgainCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Width = 140;
            view.Css.BackgroundColor = "#52becc";
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Card style for each answer module on the answers page.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers SpellItGameAnswerModule")]
    [CssBody("padding: 15px; margin: 0px 7px 15px 7px; border-radius: 10px; background-color: white;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersSpellItGameAnswerModuleCssRule : CssRule
    {
        /// <summary>
        /// The selector's last part is a type name, but only the page ancestor is tested here.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View untypedView)
        {
            // The selector ends in a type name, so Apply casts to SpellItGameAnswerModule; a view
            // of any other type reaching Apply makes this cast throw InvalidCastException.
            var view = (Zebble.View)(global::UI.Modules.SpellItGameAnswerModule)untypedView;
            // padding: 15px is a single value, carried in the first argument for all sides.
            view.Css.Padding(15, null, null, null, null, null, null);
            // The four-value margin in CSS order (top, right, bottom, left) is 0, 7, 15, 7 and is
            // carried in the last four arguments.
            view.Css.Margin(null, null, null, 0, 7, 15, 7);
            view.Css.Border.Radius = 10F;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Thumbnail image inside an answer card, with a fixed size of 120 by 80.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers SpellItGameAnswerModule .image")]
    [CssBody("width: 120px; height: 80px; border-radius: 5px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersSpellItGameAnswerModuleImageCssRule : CssRule
    {
        /// <summary>
        /// Two type searches run in turn: first for the enclosing SpellItGameAnswerModule, then
        /// from that module up to the SpellItGameAnswers page, so a module placed outside that page
        /// does not match.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SpellItGameAnswerModule>(view);
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 80;
            view.Css.Width = 120;
            view.Css.Border.Radius = 5F;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Definition text inside a card, left aligned and dark.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers SpellItGameAnswerModule #txtDefinition")]
    [CssBody("text-align: left; color: #121212;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersSpellItGameAnswerModuleTxtDefinitionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SpellItGameAnswerModule>(view);
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextAlignment = Alignment.Left;
            view.Css.TextColor = "#121212";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Adds a left margin of 10 to the user's answer element inside a card.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers SpellItGameAnswerModule .useranswer")]
    [CssBody("margin-left: 10px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersSpellItGameAnswerModuleUseranswerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SpellItGameAnswerModule>(view);
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Margin.Left = 10;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Primary buttons inside a card get a coloured text.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers SpellItGameAnswerModule PrimaryButton")]
    [CssBody("color: #0385b6;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersSpellItGameAnswerModulePrimaryButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SpellItGameAnswerModule>(view);
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View untypedView)
        {
            // The selector ends in PrimaryButton, so the view is cast to that type; a view of
            // another type reaching Apply throws InvalidCastException.
            var view = (Zebble.PrimaryButton)untypedView;
            view.Css.TextColor = "#0385b6";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Elements with the Option class get 15 of margin above them.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers SpellItGameAnswerModule .Option")]
    [CssBody("margin-top: 15px;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersSpellItGameAnswerModuleOptionCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SpellItGameAnswerModule>(view);
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.Margin.Top = 15;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The Correct, Wrong and NotUsed rules share the same two-level ancestor check and differ only
    /// in the text colour they set.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers SpellItGameAnswerModule .Correct")]
    [CssBody("color: #00d49c;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersSpellItGameAnswerModuleCorrectCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SpellItGameAnswerModule>(view);
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = "#00d49c";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Text colour for elements marked with the Wrong class.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers SpellItGameAnswerModule .Wrong")]
    [CssBody("color: #ff005c;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersSpellItGameAnswerModuleWrongCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SpellItGameAnswerModule>(view);
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = "#ff005c";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Text colour for elements marked with the NotUsed class.
    /// </summary>
    [CssSelector("Styles\\Common.css", "SpellItGameAnswers SpellItGameAnswerModule .NotUsed")]
    [CssBody("color: #989898;")]
    [EscapeGCop("Auto-generated")]
    class SpellItGameAnswersSpellItGameAnswerModuleNotUsedCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SpellItGameAnswerModule>(view);
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.SpellItGameAnswers>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.TextColor = "#989898";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Progress step module: full width, rounded corners and 5 of margin above and below.
    /// </summary>
    [CssSelector("Styles\\Common.css", "ProgressStep")]
    [CssBody("border-radius: 10px; width: 100%; margin-top: 5px; margin-bottom: 5px;")]
    [EscapeGCop("Auto-generated")]
    class ProgressStepCssRule : CssRule
    {
        /// <summary>
        /// The selector has no ancestor part, so every view passes this check.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            return true;
        }
        public override Task Apply(Zebble.View untypedView)
        {
            // Apply casts to ProgressStep; since Matches tests nothing, a view of another type
            // reaching this line would throw InvalidCastException.
            var view = (Zebble.View)(global::UI.Modules.ProgressStep)untypedView;
            view.Css.Width = 100.Percent();
            view.Css.Margin.Top = 5;
            view.Css.Margin.Bottom = 5;
            view.Css.Border.Radius = 10F;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// An unfilled line segment inside a progress step is white.
    /// </summary>
    [CssSelector("Styles\\Common.css", "ProgressStep .line-empty")]
    [CssBody("background-color: white;")]
    [EscapeGCop("Auto-generated")]
    class ProgressStepLineEmptyCssRule : CssRule
    {
        /// <summary>
        /// Requires a ProgressStep anywhere above the view; no other ancestor is checked.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.ProgressStep>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// A filled line segment uses the same colour value as the Wrong answer class.
    /// </summary>
    [CssSelector("Styles\\Common.css", "ProgressStep .line-fill")]
    [CssBody("background-color: #ff005c;")]
    [EscapeGCop("Auto-generated")]
    class ProgressStepLineFillCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.ProgressStep>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = "#ff005c";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// An unfilled circle is white with radius 10, the same radius the ProgressStep rule gives the
    /// step itself.
    /// </summary>
    [CssSelector("Styles\\Common.css", "ProgressStep .circle-empty")]
    [CssBody("background-color: white; border-radius: 10px;")]
    [EscapeGCop("Auto-generated")]
    class ProgressStepCircleEmptyCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.ProgressStep>(view);
            if (view is null) {
                return false;
            }
            return true;
        }
        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = Colors.White;
            view.Css.Border.Radius = 10F;
            return Task.CompletedTask;
        }
    }
}
