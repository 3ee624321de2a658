/*
 * Turns the game-screen part of Common.css into compiled style rules for the GamesHome, GameIntro,
 * GameView and GameResult screens. Each class holds its selector and CSS text as attributes, along
 * with a Matches test and an Apply method. Matches decides whether a view falls under the
 * selector, mostly by walking up the view tree with FindParentByType or FindParentById. Apply
 * writes the declarations as typed assignments on the view's Css object. The rules share no state,
 * and every Apply returns a completed task except the txtHint.hide rule, which awaits
 * IgnoredAsync.
 */
using System;
using System.Threading.Tasks;
using UI.Modules;
using UI.Pages;
using Zebble;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// The selector is a descendant match: any GameBox anywhere under a GamesHome. The CssBody text
    /// lists the same declarations that Apply assigns one by one.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GamesHome GameBox")]
    [Zebble.Services.CssBody(@"background: white; margin: 10px 5px 5px 5px; opacity: 1; padding: 8px; padding-bottom: 11px; border-radius: 18px;")]
    internal class GamesHomeGameBoxCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Returns true once any ancestor is a GamesHome. The view's own type is not tested here,
        /// while Apply casts the view to GameBox.
        /// </summary>
        public override bool Matches(View view)
        {
            // The parameter is reused as a cursor. It now holds the found ancestor, or null when
            // there is none.
            view = view.FindParentByType<GamesHome>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (GameBox)untypedView;
            // Order matters here. Padding(8) sets all four sides to 8, and the next line then
            // raises only the bottom to 11. Swapping the two lines would leave the bottom at 8.
            view.Css.Padding(8);
            view.Css.Padding.Bottom = 11;
            // Follows the CSS shorthand order of top, right, bottom, left. So "10px 5px 5px 5px"
            // becomes top 10 and 5 on each of the other three sides.
            view.Css.Margin(top: 10, right: 5, bottom: 5, left: 5);
            view.Css.BackgroundColor = Colors.White;
            // Opacity is set to 1 explicitly. The :disabled rule further down lowers it to 0.6 for
            // disabled boxes.
            view.Css.Opacity = 1;
            view.Css.Border.Radius = 18;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GamesHome GameBox TextView#Subtitle")]
    [Zebble.Services.CssBody(@"text-align: left; color: #ACACAC; font-size: 14px;")]
    internal class GamesHomeGameBoxTextViewSubtitleCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The cheap local checks (type, then Id) run before any walk up the tree. The Id test uses
        /// C# string inequality, which is case-sensitive, so an Id of "subtitle" would not match.
        /// </summary>
        public override bool Matches(View view)
        {
            if (!(view is TextView)) return false;
            if (view.Id != "Subtitle") return false;
            // These are two chained searches. The first finds the nearest GameBox ancestor, and
            // the second looks for a GamesHome above that GameBox. A GameBox outside any GamesHome
            // fails the second step, which keeps the descendant order of the selector.
            view = view.FindParentByType<GameBox>();
            if (view == null) return false;
            view = view.FindParentByType<GamesHome>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Font.Size = 14;
            view.Css.TextAlignment = Zebble.Alignment.Left;
            // The colour is a hex string copied from the CSS body rather than a Colors member.
            view.Css.TextColor = "#ACACAC";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GamesHome GameBox TextView#Title")]
    [Zebble.Services.CssBody(@"font-size: 20px; margin-bottom: 4px; margin-top: 10px; color: #52becc;")]
    internal class GamesHomeGameBoxTextViewTitleCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same shape as the Subtitle rule, but keyed on Id "Title". The GameIntro title rule below
        /// tests a CSS class "title" instead, so the two do not match the same views.
        /// </summary>
        public override bool Matches(View view)
        {
            if (!(view is TextView)) return false;
            if (view.Id != "Title") return false;
            view = view.FindParentByType<GameBox>();
            if (view == null) return false;
            view = view.FindParentByType<GamesHome>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Font.Size = 20;
            // Only the top and bottom margins are set. Left and right keep whatever other rules or
            // defaults give them.
            view.Css.Margin.Bottom = 4;
            view.Css.Margin.Top = 10;
            view.Css.TextColor = "#52becc";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GamesHome GameBox ImageView")]
    [Zebble.Services.CssBody(@"width: 80px; height: 70px; margin-right: 15px; margin-top: 5px; background-position: center;")]
    internal class GamesHomeGameBoxImageViewCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Only the GameBox-then-GamesHome ancestry is tested here. The ImageView part of the
        /// selector is not checked, although Apply casts to ImageView.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameBox>();
            if (view == null) return false;
            view = view.FindParentByType<GamesHome>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (ImageView)untypedView;
            // Height and width are fixed values, 70 and 80, not percentages.
            view.Css.Height = 70;
            view.Css.Width = 80;
            view.Css.Margin.Right = 15;
            view.Css.Margin.Top = 5;
            // background-position: center maps to BackgroundImageAlignment. The GameIntro and
            // GameResult image rules use the same mapping.
            view.Css.BackgroundImageAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GamesHome GameBox:disabled")]
    [Zebble.Services.CssBody(@"opacity: 0.6;")]
    internal class GamesHomeGameBoxDisabledCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // This rule requires the view itself to be a GameBox, unlike the plain GameBox rule
            // above, which only looks at ancestors.
            if (!(view is GameBox)) return false;
            // The :disabled pseudo-class is read from the PseudoCssState string. It is tested for
            // the whole word "disabled" with case ignored, so a state written as "Disabled"
            // matches too.
            if (!view.PseudoCssState.ContainsWholeWord("disabled", ignoreCase: true)) return false;
            view = view.FindParentByType<GamesHome>();
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Only the opacity changes, to 0.6. A disabled box also meets the plain GameBox rule's
        /// test, which needs only a GamesHome ancestor, so its padding, margin, colour and radius
        /// come from there.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            ((GameBox)untypedView).Css.Opacity = 0.6f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameIntro TextView.title")]
    [Zebble.Services.CssBody(@"color: white; margin-top: 30px;")]
    internal class GameIntroTextViewTitleCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is TextView)) return false;
            // HasClass tests a CSS class, written with a dot in the selector. The GameBox rules
            // above compare Ids instead.
            if (!HasClass(view, "title")) return false;
            // Any GameIntro ancestor is enough; no GameBox or GamesHome is involved.
            view = view.FindParentByType<GameIntro>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Margin.Top = 30;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameIntro .intro")]
    [Zebble.Services.CssBody(@"color: white; margin-top: 15px; margin-bottom: 50px;")]
    internal class GameIntroIntroCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Only the GameIntro ancestor is tested; the .intro class in the selector is not checked
        /// here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameIntro>();
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// There is no cast. The margins and TextColor are set through the base View's Css, so this
        /// Apply works on a view of any type.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 15;
            view.Css.Margin.Bottom = 50;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameIntro ImageView")]
    [Zebble.Services.CssBody(@"width: 100%; height: 150px; background-position: center;")]
    internal class GameIntroImageViewCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameIntro>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (ImageView)untypedView;
            view.Css.Height = 150;
            // 100.Percent() is the code form of width: 100%, a length relative to the container.
            // It is not a fixed width of 100.
            view.Css.Width = 100.Percent();
            view.Css.BackgroundImageAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameIntro PrimaryButton")]
    [Zebble.Services.CssBody(@"color: #0385b6; background-color: white;")]
    internal class GameIntroPrimaryButtonCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameIntro>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (PrimaryButton)untypedView;
            // The text colour is a hex string and the background is a Colors member, both copied
            // from the CSS body.
            view.Css.TextColor = "#0385b6";
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView #PlayerPlayIcon")]
    [Zebble.Services.CssBody(@"height: 50px; top: 40%;")]
    internal class GameViewPlayerPlayIconCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 50;
            // The CSS top becomes Css.Y, given as 40.Percent() to match "top: 40%", not as a fixed
            // 40.
            view.Css.Y = 40.Percent();
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView VideoPlayer")]
    [Zebble.Services.CssBody(@"margin-top: 10px;")]
    internal class GameViewVideoPlayerCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// The view is cast to VideoPlayer only to reach Css. Other rules here set the same margin
        /// through a plain View.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            ((VideoPlayer)untypedView).Css.Margin.Top = 10;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView #txtHint")]
    [Zebble.Services.CssBody(@"margin-top: 5px;")]
    internal class GameViewTxtHintCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// #txtHint is styled by two rules with the same selector. This one sets only the top
        /// margin, and GameViewTxtHint_1CssRule sets width, colour and alignment. They touch
        /// different properties, so neither overwrites the other.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 5;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView #txtHint")]
    [Zebble.Services.CssBody(@"color: white; width: 100%; text-align: center;")]
    internal class GameViewTxtHint_1CssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // Width 100% with centre alignment centres the text across the full width of its
            // container, not inside a box sized to the text.
            view.Css.Width = 100.Percent();
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView #txtQuestionsCount")]
    [Zebble.Services.CssBody(@"color: white; width: 100%; text-align: center;")]
    internal class GameViewTxtQuestionsCountCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Like the other GameView rules, this rule tests only for a GameView ancestor; the
        /// #txtQuestionsCount Id is not compared here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // These are the same three declarations as the second #txtHint rule.
            view.Css.Width = 100.Percent();
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView #Definition")]
    [Zebble.Services.CssBody(@"color: white; padding: 0 20px; text-align: center;")]
    internal class GameViewDefinitionCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // CSS "padding: 0 20px" lists the vertical value first and the horizontal second. That
            // gives 0 on top and bottom and 20 on left and right, which the named arguments make
            // explicit.
            view.Css.Padding(horizontal: 20, vertical: 0);
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView #ButtonsWrapper PrimaryButton")]
    [Zebble.Services.CssBody(@"width: 90%; background-color: white; color: black;")]
    internal class GameViewButtonsWrapperPrimaryButtonCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // First searches for an ancestor whose Id is "ButtonsWrapper", then for a GameView
            // above that wrapper. A ButtonsWrapper outside a GameView does not match.
            view = view.FindParentById("ButtonsWrapper");
            if (view == null) return false;
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (PrimaryButton)untypedView;
            // The width is 90% of the container. White background with black text is the look that
            // the Wrong, Disabled and Correct rules below change by class.
            view.Css.Width = 90.Percent();
            view.Css.BackgroundColor = Colors.White;
            view.Css.TextColor = Colors.Black;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView #ButtonsWrapper PrimaryButton.Wrong")]
    [Zebble.Services.CssBody(@"background-color: #ff005c; color: black;")]
    internal class GameViewButtonsWrapperPrimaryButtonWrongCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // A PrimaryButton with class "Wrong" also passes the plain ButtonsWrapper rule's test,
            // so both rules match it. They overlap on BackgroundColor and TextColor.
            if (!(view is PrimaryButton)) return false;
            if (!HasClass(view, "Wrong")) return false;
            view = view.FindParentById("ButtonsWrapper");
            if (view == null) return false;
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (PrimaryButton)untypedView;
            // Only the background and text colour are set. The 90% width from the plain
            // ButtonsWrapper rule is not touched here.
            view.Css.BackgroundColor = "#ff005c";
            view.Css.TextColor = Colors.Black;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView #ButtonsWrapper PrimaryButton.Disabled")]
    [Zebble.Services.CssBody(@"background-color: #cac9e0; color: #808080;")]
    internal class GameViewButtonsWrapperPrimaryButtonDisabledCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is PrimaryButton)) return false;
            // The class name is passed in the case written in the selector, "Disabled". This is a
            // CSS class, separate from the lowercase :disabled pseudo-state that the GameBox rule
            // reads from PseudoCssState.
            if (!HasClass(view, "Disabled")) return false;
            view = view.FindParentById("ButtonsWrapper");
            if (view == null) return false;
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (PrimaryButton)untypedView;
            view.Css.BackgroundColor = "#cac9e0";
            view.Css.TextColor = "#808080";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView #ButtonsWrapper PrimaryButton.Correct")]
    [Zebble.Services.CssBody(@"background-color: #00d49c; color: black;")]
    internal class GameViewButtonsWrapperPrimaryButtonCorrectCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is PrimaryButton)) return false;
            // Same tests as the Wrong and Disabled rules, with the class "Correct".
            if (!HasClass(view, "Correct")) return false;
            view = view.FindParentById("ButtonsWrapper");
            if (view == null) return false;
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = (PrimaryButton)untypedView;
            // Same two properties as the Wrong and Disabled rules, with a different background and
            // black text.
            view.Css.BackgroundColor = "#00d49c";
            view.Css.TextColor = Colors.Black;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameView #txtHint.hide")]
    [Zebble.Services.CssBody(@"display: none; height: 0; width: 0; padding: 0; margin: 0;")]
    internal class GameViewTxtHintHideCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // The Id check comes first, so views other than txtHint are rejected before HasClass
            // or the tree walk runs. Both conditions must hold together, matching the compound
            // selector "#txtHint.hide".
            if (view.Id != "txtHint") return false;
            if (!HasClass(view, "hide")) return false;
            view = view.FindParentByType<GameView>();
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// This is the only async Apply in the set. Height, width, padding and margin are zeroed
        /// first, and then display: none is carried out by awaiting IgnoredAsync(true).
        /// </summary>
        public override async Task Apply(View view)
        {
            view.Css.Height = 0;
            view.Css.Width = 0;
            // Padding(0) and Margin(0) clear all four sides at once, matching "padding: 0; margin:
            // 0".
            view.Css.Padding(0);
            view.Css.Margin(0);
            await view.Css.IgnoredAsync(true);
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameResult #stWellDone")]
    [Zebble.Services.CssBody(@"margin-bottom: 30px;")]
    internal class GameResultStWellDoneCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            // Every GameResult rule tests only for a GameResult ancestor; the Id in its selector
            // is not compared in Matches.
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin.Bottom = 30;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameResult #txtWellDone")]
    [Zebble.Services.CssBody(@"font-size: 25px; margin-top: 0px; margin-bottom: 60px; color: white; text-align: center;")]
    internal class GameResultTxtWellDoneCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Size = 25;
            // margin-top: 0px is applied as an explicit 0, so a top margin of 0 is written onto
            // the view.
            view.Css.Margin.Top = 0;
            view.Css.Margin.Bottom = 60;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameResult #txtCurrentScore")]
    [Zebble.Services.CssBody(@"position: absolute; left: 0px; font-size: 40px; color: white; text-align: center; margin-bottom: 10px; width: 100%; padding-top: 40px;")]
    internal class GameResultTxtCurrentScoreCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = 100.Percent();
            view.Css.Font.Size = 40;
            // A top padding of 40 pushes the score text down inside its own full-width box.
            view.Css.Padding.Top = 40;
            view.Css.Margin.Bottom = 10;
            // "position: absolute; left: 0px" becomes Absolute = true and X = 0. No Y is set,
            // because the CSS gives no top.
            view.Css.Absolute = true;
            view.Css.X = 0;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameResult #imgAward")]
    [Zebble.Services.CssBody(@"position: absolute; top: 0px; left: 0px; width: 100%; height: 180px; background-position: center;")]
    internal class GameResultImgAwardCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            // With Y 0 and height 180, the award image spans 0 to 180 vertically across the full
            // width.
            view.Css.Height = 180;
            view.Css.Width = 100.Percent();
            view.Css.Absolute = true;
            view.Css.Y = 0;
            view.Css.X = 0;
            view.Css.BackgroundImageAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [Zebble.Services.CssSelector("Styles\\Common.css", @"GameResult #imgCup")]
    [Zebble.Services.CssBody(@"position: absolute; top: 80px; left: 0px; width: 100%; height: 80px; background-position: center;")]
    internal class GameResultImgCupCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(View view)
        {
            view = view.FindParentByType<GameResult>();
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 80;
            view.Css.Width = 100.Percent();
            view.Css.Absolute = true;
            // Top 80 plus height 80 puts the cup between Y 80 and 160. That falls inside the 0 to
            // 180 band of imgAward when both are positioned in the same container.
            view.Css.Y = 80;
            view.Css.X = 0;
            view.Css.BackgroundImageAlignment = Zebble.Alignment.Center;
            return Task.CompletedTask;
        }
    }
}
