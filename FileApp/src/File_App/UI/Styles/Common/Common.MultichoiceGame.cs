/*
 * Turns rules from Styles\Common.css into style classes for the game result, game timer,
 * multichoice answer review, ConfuseMe and SpellIt screens. Each class carries its selector and
 * declaration text as attributes. Its Matches method decides from a candidate view's ancestors
 * whether the rule holds, and its Apply method writes the same properties onto view.Css. Matches
 * climbs the visual tree with FindParentByType or FindParentById, testing the selector's ancestor
 * parts from the nearest outward. Apply never awaits and returns Task.CompletedTask, so the styles
 * are already set when it returns; the rules share no state and touch only the view passed in.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using global::UI.Modules;
    using global::UI.Pages;
    using Zebble;
    using Zebble.Services;

    /// <summary>
    /// Selector "GameResult #txtYourScoreFailed" holds only when some ancestor of the view is a
    /// GameResult; Matches does not test the #txtYourScoreFailed id part itself.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameResult #txtYourScoreFailed")]
    [CssBody(@"font-size: 18px; font-weight: normal; margin-top: 30px; margin-bottom: 50px; color: white; text-align: center;")]
    class GameResultTxtYourScoreFailedCssRule : CssRule
    {
        /// <summary>
        /// FindParentByType returns null when no GameResult lies above the view, which rejects it;
        /// reassigning the parameter changes only the local variable, not the caller's view.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // Units are dropped when declarations are carried over: "18px" becomes Font.Size = 18,
            // and "font-weight: normal" becomes Bold = false.
            view.Css.Font.Size = 18;
            view.Css.Font.Bold = false;
            view.Css.Margin.Top = 30;
            view.Css.Margin.Bottom = 50;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Centre;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets exactly the same six values as the Failed rule above; they are separate rules for
    /// different ids, so a change to one must be copied to the other if both should keep looking
    /// alike.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameResult #txtYourScore")]
    [CssBody(@"font-size: 18px; font-weight: normal; margin-top: 30px; margin-bottom: 50px; color: white; text-align: center;")]
    class GameResultTxtYourScoreCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 18;
            view.Css.Font.Bold = false;
            view.Css.Margin.Top = 30;
            view.Css.Margin.Bottom = 50;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Centre;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets no font size, so this text keeps whatever size other rules or defaults give it.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameResult #txtTotalScoreFailed")]
    [CssBody(@"font-weight: normal; color: #c1c0e0; text-align: center; margin-bottom: 40px;")]
    class GameResultTxtTotalScoreFailedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Font.Bold = false;
            view.Css.Margin.Bottom = 40;
            // The hex colour from CssBody is assigned to TextColor as a string, while named
            // colours such as white use Colors.White.
            view.Css.TextColor = "#c1c0e0";
            view.Css.TextAlignment = Alignment.Centre;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same four values as the txtTotalScoreFailed rule; keep the two in step if their look should
    /// stay matched.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameResult #txtTotalScore")]
    [CssBody(@"font-weight: normal; color: #c1c0e0; text-align: center; margin-bottom: 40px;")]
    class GameResultTxtTotalScoreCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Font.Bold = false;
            view.Css.Margin.Bottom = 40;
            view.Css.TextColor = "#c1c0e0";
            view.Css.TextAlignment = Alignment.Centre;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Selects by type rather than id: the rule covers any PrimaryButton with a GameResult
    /// ancestor.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameResult PrimaryButton")]
    [CssBody(@"height: 38px; width: 270px;")]
    class GameResultPrimaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;

            return true;
        }
        /// <summary>
        /// Apply expects a PrimaryButton; for any other view type the as cast yields null, so the
        /// view handed in must be of the selector's final type.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = untypedView as PrimaryButton;
            view.Css.Height = 38;
            view.Css.Width = 270;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameResult #btnShowAnswers")]
    [CssBody(@"background-color: white; color: #121212; width: 270px;")]
    class GameResultBtnShowAnswersCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // This rule copies the 270 width from the PrimaryButton rule and adds a white
            // background and dark text from the body's color declaration.
            view.Css.Width = 270;
            view.Css.BackgroundColor = Colors.White;
            view.Css.TextColor = "#121212";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameResult #btnShare")]
    [CssBody(@"background: #F1B73C;")]
    class GameResultBtnShareCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // The background shorthand in CssBody holds only a colour, so it maps to
            // BackgroundColor alone.
            view.Css.BackgroundColor = "#F1B73C";

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Scoped by its GameResult ancestor; #btnQuit inside MultichoiceGameAnswers gets different
    /// values from a later rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameResult #btnQuit")]
    [CssBody(@"background-color: #121212; width: 130px; margin-left: 10px;")]
    class GameResultBtnQuitCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // 130 plus this 10-pixel margin plus the 130 of #btnStartAgain comes to 270, the width
            // given to PrimaryButton and #btnShowAnswers.
            view.Css.Width = 130;
            view.Css.Margin.Left = 10;
            view.Css.BackgroundColor = "#121212";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameResult #btnStartAgain")]
    [CssBody(@"background-color: #ff005c; width: 130px;")]
    class GameResultBtnStartAgainCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Width = 130;
            view.Css.BackgroundColor = "#ff005c";

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The GameTimer selector has no ancestor part, so Matches accepts every view it is given.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameTimer")]
    [CssBody(@"margin-top: 5px; margin-bottom: 5px; width: 100%;")]
    class GameTimerCssRule : CssRule
    {
        public override bool Matches(View view) => true;
        public override Task Apply(View untypedView)
        {
            var view = untypedView as GameTimer;
            // 100.Percent() carries over "width: 100%" as a width relative to the container rather
            // than a fixed pixel count.
            view.Css.Width = 100.Percent();
            view.Css.Margin.Top = 5;
            view.Css.Margin.Bottom = 5;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sets a 40 by 25 size and 5-pixel vertical margins on ImageView descendants of a GameTimer.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameTimer ImageView")]
    [CssBody(@"height: 40px; width: 25px; margin-top: 5px; margin-bottom: 5px;")]
    class GameTimerImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameTimer>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = untypedView as ImageView;
            view.Css.Height = 40;
            view.Css.Width = 25;
            view.Css.Margin.Top = 5;
            view.Css.Margin.Bottom = 5;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameTimer ImageView.point")]
    [CssBody(@"height: 40px; width: 25px;")]
    class GameTimerImageViewPointCssRule : CssRule
    {
        /// <summary>
        /// This rule tests the target itself as well as its ancestry: it rejects a view that is not
        /// an ImageView or lacks the "point" class before it walks up for a GameTimer. Testing type
        /// and class first skips the tree walk for views that cannot match.
        /// </summary>
        public override bool Matches(View view)
        {
            if (!(view is ImageView) || !HasClass(view, "point")) return false;

            view = view.FindParentByType<GameTimer>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = untypedView as ImageView;
            // Repeats the 40 by 25 size of the plain ImageView rule but leaves the margins alone.
            view.Css.Height = 40;
            view.Css.Width = 25;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "GameTimer TextView")]
    [CssBody(@"font-size: 50pt; color: white; width: 100%; text-align: center;")]
    class GameTimerTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameTimer>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            // Apply expects a TextView; the as cast yields null for any other type.
            var view = untypedView as TextView;
            view.Css.Width = 100.Percent();
            // "50pt" becomes Font.Size = 50: the number is kept and the unit dropped, the same as
            // with px values.
            view.Css.Font.Size = 50;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Centre;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles #btnQuit only under MultichoiceGameAnswers, with a grey background and text, a 140
    /// width and a 15 left margin.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers #btnQuit")]
    [CssBody(@"background-color: #e2e2e2; color: #808080; width: 140px; margin-left: 15px;")]
    class MultichoiceGameAnswersBtnQuitCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // 140 plus this 15 margin plus the 140 of #btnStartAgain comes to 295.
            view.Css.Width = 140;
            view.Css.Margin.Left = 15;
            view.Css.BackgroundColor = "#e2e2e2";
            view.Css.TextColor = "#808080";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers #btnStartAgain")]
    [CssBody(@"background-color: #52becc; color: white; width: 140px;")]
    class MultichoiceGameAnswersBtnStartAgainCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // Width matches #btnQuit in the same view, and the teal background and white text come
            // from CssBody.
            view.Css.Width = 140;
            view.Css.BackgroundColor = "#52becc";
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles each MultichoiceGameAnswerModule inside a MultichoiceGameAnswers as a padded white
    /// card with rounded corners.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers MultichoiceGameAnswerModule")]
    [CssBody(@"padding: 15px; margin: 0px 7px 15px 7px; border-radius: 10px; background-color: white;")]
    class MultichoiceGameAnswersMultichoiceGameAnswerModuleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            var view = untypedView as MultichoiceGameAnswerModule;
            // Padding(15) sets all four sides from the single "padding: 15px" value.
            view.Css.Padding(15);
            // The four-value CSS margin runs top, right, bottom, left, so "0px 7px 15px 7px"
            // becomes top 0, right 7, bottom 15, left 7.
            view.Css.Margin(top: 0f, right: 7f, bottom: 15f, left: 7f);
            view.Css.Border.Radius = 10;
            view.Css.BackgroundColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers MultichoiceGameAnswerModule #imgStatus")]
    [CssBody(@"width: 15px; height: 15px; margin-top: 0px; margin-right: 5px;")]
    class MultichoiceGameAnswersMultichoiceGameAnswerModuleImgStatusCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Checks the descendant chain in two steps: it finds the nearest
            // MultichoiceGameAnswerModule above the view, then looks for MultichoiceGameAnswers
            // above that module. This enforces the order Answers, then Module, then target, and a
            // view under Answers but outside any Module fails at the first step.
            view = view.FindParentByType<MultichoiceGameAnswerModule>();
            if (view == null) return false;
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // A fixed 15 by 15 size with a 5-pixel right margin sets the status image apart from
            // whatever follows it.
            view.Css.Height = 15;
            view.Css.Width = 15;
            view.Css.Margin.Top = 0;
            view.Css.Margin.Right = 5;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers MultichoiceGameAnswerModule #txtDefinition")]
    [CssBody(@"text-align: left; margin-bottom: 10px;")]
    class MultichoiceGameAnswersMultichoiceGameAnswerModuleTxtDefinitionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<MultichoiceGameAnswerModule>();
            if (view == null) return false;
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // Left alignment and a 10-pixel bottom margin come straight from CssBody.
            view.Css.Margin.Bottom = 10;
            view.Css.TextAlignment = Alignment.Left;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers MultichoiceGameAnswerModule #ShowDetails")]
    [CssBody(@"width: 10%; text-align: left; font-size: 18pt; text-align: right; color: #C8C8C8; margin-top: 7px; padding: 0;")]
    class MultichoiceGameAnswersMultichoiceGameAnswerModuleShowDetailsCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<MultichoiceGameAnswerModule>();
            if (view == null) return false;
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // 10.Percent() makes the width a tenth of the container, and Padding(0) clears all
            // four sides.
            view.Css.Width = 10.Percent();
            view.Css.Font.Size = 18;
            view.Css.Padding(0);
            view.Css.Margin.Top = 7;
            view.Css.TextAlignment = Alignment.Left;
            view.Css.TextAlignment = Alignment.Left;
            view.Css.TextColor = "#C8C8C8";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers MultichoiceGameAnswerModule PrimaryButton")]
    [CssBody(@"color: #0385b6;")]
    class MultichoiceGameAnswersMultichoiceGameAnswerModulePrimaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<MultichoiceGameAnswerModule>();
            if (view == null) return false;
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View untypedView)
        {
            // Apply expects a PrimaryButton; only the text colour changes.
            var view = untypedView as PrimaryButton;
            view.Css.TextColor = "#0385b6";

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Only the ancestry is tested in Matches; the .Option class part of the selector is not
    /// checked here.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers MultichoiceGameAnswerModule .Option")]
    [CssBody(@"margin-top: 10px;")]
    class MultichoiceGameAnswersMultichoiceGameAnswerModuleOptionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<MultichoiceGameAnswerModule>();
            if (view == null) return false;
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // Adds a 10-pixel top margin.
            view.Css.Margin.Top = 10;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The Correct, Wrong and NotUsed rules have identical Matches bodies and differ only in the
    /// colour that Apply sets, so Matches alone cannot tell these three apart.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers MultichoiceGameAnswerModule .Correct")]
    [CssBody(@"color: #00d49c;")]
    class MultichoiceGameAnswersMultichoiceGameAnswerModuleCorrectCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<MultichoiceGameAnswerModule>();
            if (view == null) return false;
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.TextColor = "#00d49c";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers MultichoiceGameAnswerModule .Wrong")]
    [CssBody(@"color: #ff005c;")]
    class MultichoiceGameAnswersMultichoiceGameAnswerModuleWrongCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<MultichoiceGameAnswerModule>();
            if (view == null) return false;
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // The same hex value as #btnStartAgain under GameResult.
            view.Css.TextColor = "#ff005c";

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "MultichoiceGameAnswers MultichoiceGameAnswerModule .NotUsed")]
    [CssBody(@"color: #989898;")]
    class MultichoiceGameAnswersMultichoiceGameAnswerModuleNotUsedCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<MultichoiceGameAnswerModule>();
            if (view == null) return false;
            view = view.FindParentByType<MultichoiceGameAnswers>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // Sets a grey text colour.
            view.Css.TextColor = "#989898";

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Applies to any view under a ConfuseMeGameView; the #Definition id is not tested in Matches.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "ConfuseMeGameView #Definition")]
    [CssBody(@"font-size: 20pt; margin: 20px 0;")]
    class ConfuseMeGameViewDefinitionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<ConfuseMeGameView>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // "20pt" becomes Font.Size = 20.
            view.Css.Font.Size = 20;
            // The two-value CSS margin "20px 0" gives the vertical value first, so top and bottom
            // become 20 and left and right 0.
            view.Css.Margin(horizontal: 0, vertical: 20);

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Three-part selector: target, then an element with id BodyScrollerWrapper, then a
    /// SpellItGameView further up.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector(@"Styles\Common.css", "SpellItGameView #BodyScrollerWrapper #DefinitionContainer")]
    [CssBody(@"margin-top: 10px; margin-bottom: 10px;")]
    class SpellItGameViewBodyScrollerWrapperDefinitionContainerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // BodyScrollerWrapper is an id in the selector, so FindParentById is used here instead
            // of a type lookup; the SpellItGameView is then searched for above that wrapper, not
            // above the original view.
            view = view.FindParentById("BodyScrollerWrapper");
            if (view == null) return false;
            view = view.FindParentByType<SpellItGameView>();
            if (view == null) return false;

            return true;
        }
        public override Task Apply(View view)
        {
            // Sets only the vertical margins, leaving the horizontal ones untouched.
            view.Css.Margin.Top = 10;
            view.Css.Margin.Bottom = 10;

            return Task.CompletedTask;
        }
    }
}
