using Olive;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;
using Zebble;
using Zebble.Services;
using Zebble.Device;
using UI.Modules;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    using UI = global::UI;
    #region ".dark-mode Challenge CompletedCard #Background TextView" (App.UI/Styles/Features/_Buttons.scss:32)

    /// <summary>
    /// Every selector in this file comes in two forms with the same body. One form keys on a
    /// "dark-mode" CSS class above the Challenge page. The other keys on a Page whose pseudo state
    /// holds "dark". A change to a color or image has to be made in both rules of the pair.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/_Buttons.scss:32", ".dark-mode Challenge CompletedCard #Background TextView")]
    [CssBody("color: white;")]
    class DarkModeChallengeCompletedCardBackgroundTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Ancestors are checked nearest first: #Background, CompletedCard, the Challenge page,
            // then any ancestor with the "dark-mode" class. Each search starts from the previous
            // hit, so the dark-mode holder must sit above the Challenge.
            view = CssEngine.FindParentById(view, "Background");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.CompletedCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Throws InvalidCastException when the matched view is not a TextView, because Matches
            // itself never checks the view's type.
            var view = ((Zebble.TextView)untypedView);
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region "Page:dark Challenge CompletedCard #Background TextView" (App.UI/Styles/Features/_Buttons.scss:32)

    /// <summary>
    /// The Page:dark counterpart of the rule above. The descendant part is identical and only the
    /// final dark check differs.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:32", "Page:dark Challenge CompletedCard #Background TextView")]
    [CssBody("color: white;")]
    class PageDarkChallengeCompletedCardBackgroundTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Background");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.CompletedCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            // The walk starts at the Challenge's parent, so the Challenge view itself is never
            // tested for the dark state. Pages without "dark" are climbed past, and running out of
            // ancestors returns false.
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                // The pseudo state is read from the Page ancestor, not from the matched view.
                if (view is Zebble.Page && ((Zebble.Page)view).PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.TextView)untypedView);
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region ".dark-mode Challenge CompletedCard #Background #Title" (App.UI/Styles/Features/_Buttons.scss:32)

    /// <summary>
    /// Uses the same ancestors as the TextView rule, but Apply does not cast, so any view under
    /// #Background gets white text. The #Title id itself is not tested in Matches.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:32", ".dark-mode Challenge CompletedCard #Background #Title")]
    [CssBody("color: white;")]
    class DarkModeChallengeCompletedCardBackgroundTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Background");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.CompletedCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // There is no cast here, so unlike the TextView rule this accepts any View.
            var view = untypedView;
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region "Page:dark Challenge CompletedCard #Background #Title" (App.UI/Styles/Features/_Buttons.scss:32)

    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:32", "Page:dark Challenge CompletedCard #Background #Title")]
    [CssBody("color: white;")]
    class PageDarkChallengeCompletedCardBackgroundTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Background");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.CompletedCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && ((Zebble.Page)view).PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = untypedView;
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region ".dark-mode Challenge AudioDefinitionChallengeCard #QuestionContainer #PrimaryQuestion" (App.UI/Styles/Features/_Buttons.scss:32)

    /// <summary>
    /// Only #QuestionContainer and the enclosing card, page and dark-mode holder are checked.
    /// #PrimaryQuestion on the view is not tested.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:32", ".dark-mode Challenge AudioDefinitionChallengeCard #QuestionContainer #PrimaryQuestion")]
    [CssBody("background-image: url(\"/Images/Icons/black/play2.png\");")]
    class DarkModeChallengeAudioDefinitionChallengeCardQuestionContainerPrimaryQuestionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "QuestionContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.AudioDefinitionChallengeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            // Only the background image path changes; no other part of the view's style is
            // touched.
            view.Css.BackgroundImagePath = "/Images/Icons/black/play2.png";

            return Task.CompletedTask;
        }
    }

    #endregion

    #region ".dark-mode Challenge AudioSpellingChallengeCard #QuestionContainer #PrimaryQuestion" (App.UI/Styles/Features/_Buttons.scss:32)

    /// <summary>
    /// Differs from the AudioDefinition rule only in the card type, and both set the same image.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:32", ".dark-mode Challenge AudioSpellingChallengeCard #QuestionContainer #PrimaryQuestion")]
    [CssBody("background-image: url(\"/Images/Icons/black/play2.png\");")]
    class DarkModeChallengeAudioSpellingChallengeCardQuestionContainerPrimaryQuestionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "QuestionContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.AudioSpellingChallengeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "/Images/Icons/black/play2.png";

            return Task.CompletedTask;
        }
    }

    #endregion

    #region "Page:dark Challenge AudioDefinitionChallengeCard #QuestionContainer #PrimaryQuestion" (App.UI/Styles/Features/_Buttons.scss:32)

    /// <summary>
    /// The Page:dark form of the AudioDefinition rule, with the same image.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:32", "Page:dark Challenge AudioDefinitionChallengeCard #QuestionContainer #PrimaryQuestion")]
    [CssBody("background-image: url(\"/Images/Icons/black/play2.png\");")]
    class PageDarkChallengeAudioDefinitionChallengeCardQuestionContainerPrimaryQuestionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "QuestionContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.AudioDefinitionChallengeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            // As in the other Page:dark rules, the search for a dark Page starts above the
            // Challenge.
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && ((Zebble.Page)view).PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "/Images/Icons/black/play2.png";

            return Task.CompletedTask;
        }
    }

    #endregion

    #region "Page:dark Challenge AudioSpellingChallengeCard #QuestionContainer #PrimaryQuestion" (App.UI/Styles/Features/_Buttons.scss:32)

    /// <summary>
    /// The Page:dark form of the AudioSpelling rule. It differs from the AudioDefinition form only
    /// in the card type.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:32", "Page:dark Challenge AudioSpellingChallengeCard #QuestionContainer #PrimaryQuestion")]
    [CssBody("background-image: url(\"/Images/Icons/black/play2.png\");")]
    class PageDarkChallengeAudioSpellingChallengeCardQuestionContainerPrimaryQuestionCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "QuestionContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.AudioSpellingChallengeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && ((Zebble.Page)view).PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundImagePath = "/Images/Icons/black/play2.png";

            return Task.CompletedTask;
        }
    }

    #endregion

    #region ".dark-mode Challenge GivenExampleConfirmChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1" (Child)

    /// <summary>
    /// The three ChoiceButton rule pairs differ only in the card type they require between
    /// #ContentContainer and the Challenge page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", ".dark-mode Challenge GivenExampleConfirmChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1")]
    [CssBody("background: #32BDD2; color: white;")]
    class DarkModeChallengeGivenExampleConfirmChallengeCardContentContainerChoicesContainerRowChoiceRowChoiceButtonAtIndex1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The checks on the view itself come first: it must be a ChoiceButton with the
            // "at-index-1" class before any ancestor walk runs.
            if (!(view is UI.Modules.ChoiceButton)) return false;
            if (!HasClass(view, "at-index-1")) return false;
            // Finds the nearest Row with the "choice-row" class and skips Rows without it. If no
            // such Row exists, the result is false.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Row && HasClass(view, "choice-row")) break;
                view = view.parent;
            }
            // The id searches start from that Row, so #ChoicesContainer must enclose the row and
            // #ContentContainer must enclose #ChoicesContainer.
            view = CssEngine.FindParentById(view, "ChoicesContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.GivenExampleConfirmChallengeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            // Matches already required a ChoiceButton, so this cast agrees with it.
            var view = ((UI.Modules.ChoiceButton)untypedView);
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region ".dark-mode Challenge AskQuestionChatChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1" (Child)

    /// <summary>
    /// Same chain as the GivenExampleConfirm rule, with AskQuestionChatChallengeCard as the card.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", ".dark-mode Challenge AskQuestionChatChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1")]
    [CssBody("background: #32BDD2; color: white;")]
    class DarkModeChallengeAskQuestionChatChallengeCardContentContainerChoicesContainerRowChoiceRowChoiceButtonAtIndex1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is UI.Modules.ChoiceButton)) return false;
            if (!HasClass(view, "at-index-1")) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Row && HasClass(view, "choice-row")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "ChoicesContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.AskQuestionChatChallengeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((UI.Modules.ChoiceButton)untypedView);
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region ".dark-mode Challenge AnswerQuestionChatChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1" (Child)

    /// <summary>
    /// Same chain as the GivenExampleConfirm rule, with AnswerQuestionChatChallengeCard as the
    /// card.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", ".dark-mode Challenge AnswerQuestionChatChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1")]
    [CssBody("background: #32BDD2; color: white;")]
    class DarkModeChallengeAnswerQuestionChatChallengeCardContentContainerChoicesContainerRowChoiceRowChoiceButtonAtIndex1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is UI.Modules.ChoiceButton)) return false;
            if (!HasClass(view, "at-index-1")) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Row && HasClass(view, "choice-row")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "ChoicesContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.AnswerQuestionChatChallengeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((UI.Modules.ChoiceButton)untypedView);
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region "Page:dark Challenge GivenExampleConfirmChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1" (Child)

    /// <summary>
    /// The Page:dark form of the GivenExampleConfirm choice rule. The walk up to the Challenge is
    /// the same, and only the final dark check differs.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", "Page:dark Challenge GivenExampleConfirmChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1")]
    [CssBody("background: #32BDD2; color: white;")]
    class PageDarkChallengeGivenExampleConfirmChallengeCardContentContainerChoicesContainerRowChoiceRowChoiceButtonAtIndex1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is UI.Modules.ChoiceButton)) return false;
            if (!HasClass(view, "at-index-1")) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Row && HasClass(view, "choice-row")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "ChoicesContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.GivenExampleConfirmChallengeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            // Climbs from the Challenge's parent to the first Page whose pseudo state holds
            // "dark".
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && ((Zebble.Page)view).PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((UI.Modules.ChoiceButton)untypedView);
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region "Page:dark Challenge AskQuestionChatChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1" (Child)

    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", "Page:dark Challenge AskQuestionChatChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1")]
    [CssBody("background: #32BDD2; color: white;")]
    class PageDarkChallengeAskQuestionChatChallengeCardContentContainerChoicesContainerRowChoiceRowChoiceButtonAtIndex1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is UI.Modules.ChoiceButton)) return false;
            if (!HasClass(view, "at-index-1")) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Row && HasClass(view, "choice-row")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "ChoicesContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.AskQuestionChatChallengeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && ((Zebble.Page)view).PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((UI.Modules.ChoiceButton)untypedView);
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region "Page:dark Challenge AnswerQuestionChatChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1" (Child)

    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", "Page:dark Challenge AnswerQuestionChatChallengeCard #ContentContainer #ChoicesContainer Row.choice-row ChoiceButton.at-index-1")]
    [CssBody("background: #32BDD2; color: white;")]
    class PageDarkChallengeAnswerQuestionChatChallengeCardContentContainerChoicesContainerRowChoiceRowChoiceButtonAtIndex1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is UI.Modules.ChoiceButton)) return false;
            if (!HasClass(view, "at-index-1")) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Row && HasClass(view, "choice-row")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "ChoicesContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Modules.AnswerQuestionChatChallengeCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && ((Zebble.Page)view).PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View untypedView)
        {
            var view = ((UI.Modules.ChoiceButton)untypedView);
            view.Css.BackgroundColor = "#32BDD2";
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region ".dark-mode Challenge ThreeMonthOfferCard #TopView" (App.UI/Styles/Features/_Buttons.scss:2)

    /// <summary>
    /// Only the ThreeMonthOfferCard, Challenge and dark-mode ancestors are checked; the #TopView id
    /// is not. This Matches is therefore identical to the #BottomView rule's, and both accept the
    /// same views.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:2", ".dark-mode Challenge ThreeMonthOfferCard #TopView")]
    [CssBody("color: white;")]
    class DarkModeChallengeThreeMonthOfferCardTopViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<UI.Modules.ThreeMonthOfferCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region "Page:dark Challenge ThreeMonthOfferCard #TopView" (App.UI/Styles/Features/_Buttons.scss:2)

    /// <summary>
    /// The Page:dark form of the #TopView rule. As with the dark-mode form, the #TopView id is not
    /// tested.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:2", "Page:dark Challenge ThreeMonthOfferCard #TopView")]
    [CssBody("color: white;")]
    class PageDarkChallengeThreeMonthOfferCardTopViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<UI.Modules.ThreeMonthOfferCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && ((Zebble.Page)view).PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region ".dark-mode Challenge ThreeMonthOfferCard #BottomView" (App.UI/Styles/Features/_Buttons.scss:37)

    /// <summary>
    /// Matches is identical to the #TopView rule's, so the #BottomView id is not tested either.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:37", ".dark-mode Challenge ThreeMonthOfferCard #BottomView")]
    [CssBody("color: white;")]
    class DarkModeChallengeThreeMonthOfferCardBottomViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<UI.Modules.ThreeMonthOfferCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion

    #region "Page:dark Challenge ThreeMonthOfferCard #BottomView" (App.UI/Styles/Features/_Buttons.scss:37)

    /// <summary>
    /// The Page:dark form of the #BottomView rule, matching the same views as the Page:dark
    /// #TopView rule.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/_Buttons.scss:37", "Page:dark Challenge ThreeMonthOfferCard #BottomView")]
    [CssBody("color: white;")]
    class PageDarkChallengeThreeMonthOfferCardBottomViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<UI.Modules.ThreeMonthOfferCard>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<UI.Pages.Challenge>(view);
            if (view == null) return false;
            view = view.parent;

            while (true)
            {
                if (view == null) return false;
                if (view is Zebble.Page && ((Zebble.Page)view).PseudoCssState.ContainsWholeWord("dark", true)) break;
                view = view.parent;
            }

            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.TextColor = Colors.White;

            return Task.CompletedTask;
        }
    }

    #endregion
}
