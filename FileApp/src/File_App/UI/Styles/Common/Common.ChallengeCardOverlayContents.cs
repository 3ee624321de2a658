using Olive;
using System.Threading.Tasks;
using System.Collections.Generic;
using Zebble.Services;
using Zebble;
using UI.Modules;


namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// App.UI/Styles/Templates/Menu.scss:130
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "ChallengeCard #OverlayScroll")]
    [CssBody("position: absolute; top: 0; visibility: hidden; z-index: 0; background: #fff;")]
    sealed class ChallengeCardOverlayScrollCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Absolute               = true;
            view.Css.Y                      = 0;
            view.Css.Visible                = false;
            view.Css.ZIndex                 = 0;
            view.Css.BackgroundColor        = "#fff";

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Menu.scss:223
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:223", "ChallengeCard #OverlayContainer")]
    [CssBody("border-radius: 5px;")]
    sealed class ChallengeCardOverlayContainerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BorderRadius           = 5;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ChallengeCard #OverlayContainer #AiChatButton")]
    [CssBody("margin-left: 10px; margin-top: 13px; z-index: 1;")]
    sealed class ChallengeCardOverlayContainerAiChatButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Margin.Left            = 10;
            view.Css.Margin.Top             = 13;
            view.Css.ZIndex                 = 1;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Menu.scss:130
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "ChallengeCard #OverlayContainer #CardHeader")]
    [CssBody("background: white; padding: 15px; padding-bottom: 10px;")]
    sealed class ChallengeCardOverlayContainerCardHeaderCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Padding(15);
            view.Css.Padding.Bottom         = 10;
            view.Css.BackgroundColor        = Colors.White;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Menu.scss:225
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:225", "ChallengeCard #OverlayContainer #CardHeader TextView")]
    [CssBody("color: #3A1251; text-align: left;")]
    sealed class ChallengeCardOverlayContainerCardHeaderTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "CardHeader");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.TextColor              = "#3A1251";
            view.Css.TextAlignment          = Alignment.Left;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ChallengeCard #OverlayContainer #CardHeader #Title")]
    [CssBody("font-size: 26px;")]
    sealed class ChallengeCardOverlayContainerCardHeaderTitleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "CardHeader");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size              = 26;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Menu.scss:130
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:130", "ChallengeCard #OverlayContainer #CardHeader #WordPhonetic TextView")]
    [CssBody("height: 20px; font-size: 12px; text-align: left; width: calc(\"Content\");")]
    sealed class ChallengeCardOverlayContainerCardHeaderWordPhoneticTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "WordPhonetic");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "CardHeader");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Height                 = 20;
            view.Css.Width                  = Length.AutoStrategy.Content;
            view.Css.Font.Size              = 12;
            view.Css.TextAlignment          = Alignment.Left;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Menu.scss:227
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Menu.scss:227", "ChallengeCard #OverlayContainer #CardHeader #WordPhonetic #PhoneticSpIcon")]
    [CssBody("height: 17px; width: 17px; margin-left: 5px;")]
    sealed class ChallengeCardOverlayContainerCardHeaderWordPhoneticPhoneticSpIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "WordPhonetic");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "CardHeader");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height                 = 17;
            view.Css.Width                  = 17;
            view.Css.Margin.Left            = 5;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("", "ChallengeCard #OverlayContainer #CardHeader #Progress")]
    [CssBody("color: #32BDD2; font-size: 12px; text-align: left; width: 80%;")]
    sealed class ChallengeCardOverlayContainerCardHeaderProgressCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "CardHeader");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Width                  = 80.Percent();
            view.Css.Font.Size              = 12;
            view.Css.TextColor              = "#32BDD2";
            view.Css.TextAlignment          = Alignment.Left;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Settings.scss:47
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:47", "ChallengeCard #OverlayContainer #OverlayContents")]
    [CssBody("padding: 15px;")]
    sealed class ChallengeCardOverlayContainerOverlayContentsCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Padding(15);

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Settings.scss:50
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:50", "ChallengeCard #OverlayContainer #OverlayContents WordExample TextView")]
    [CssBody("font-size: 16px;")]
    sealed class ChallengeCardOverlayContainerOverlayContentsWordExampleTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<WordExample>(view);
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContents");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Font.Size              = 16;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Settings.scss:52
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Settings.scss:52", "ChallengeCard #OverlayContainer #OverlayContents SmartWordExample SpannableTextView")]
    [CssBody("font-size: 16px;")]
    sealed class ChallengeCardOverlayContainerOverlayContentsSmartWordExampleSpannableTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<SmartWordExample>(view);
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContents");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (SpannableTextView)untypedView;
            view.Css.Font.Size              = 16;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Popup.scss:2
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #OverlayContents #DefinitionText TextView")]
    [CssBody("text-align: left; padding: 6px 4px; font-size: 15px; font-family: \"Poppins-Light.otf#Poppins\";")]
    sealed class ChallengeCardOverlayContainerOverlayContentsDefinitionTextTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "DefinitionText");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContents");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Font.Size              = 15;
            view.Css.Font.Name              = "Poppins-Light.otf#Poppins";
            view.Css.Padding(horizontal: 4, vertical: 6);
            view.Css.TextAlignment          = Alignment.Left;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Popup.scss:2
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #OverlayContents #TranslationTxt TextView")]
    [CssBody("font-size: 14px;")]
    sealed class ChallengeCardOverlayContainerOverlayContentsTranslationTxtTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "TranslationTxt");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContents");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Font.Size              = 14;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Popup.scss:2
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #OverlayContents #ReviewBG #Overlay")]
    [CssBody("opacity: 0.35;")]
    sealed class ChallengeCardOverlayContainerOverlayContentsReviewBGOverlayCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "ReviewBG");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContents");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Opacity                = 0.35f;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Popup.scss:2
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #ContinueRow")]
    [CssBody("background-color: white; padding: 10px;")]
    sealed class ChallengeCardOverlayContainerContinueRowCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Padding(10);
            view.Css.BackgroundColor        = Colors.White;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Popup.scss:5
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:5", "ChallengeCard #OverlayContainer #ContinueRow TextView")]
    [CssBody("font-size: 13px;")]
    sealed class ChallengeCardOverlayContainerContinueRowTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "ContinueRow");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (TextView)untypedView;
            view.Css.Font.Size              = 13;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Popup.scss:2
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:2", "ChallengeCard #OverlayContainer #ContinueRow #MeaningCount")]
    [CssBody("width: 40%; font-size: 12px; padding: 5px 0; height: calc(\"Container\"); vertical-align: middle;")]
    sealed class ChallengeCardOverlayContainerContinueRowMeaningCountCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "ContinueRow");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height                 = Length.AutoStrategy.Container;
            view.Css.Width                  = 40.Percent();
            view.Css.Font.Size              = 12;
            view.Css.Padding(horizontal: 0, vertical: 5);
            view.Css.TextAlignment          = Alignment.Middle;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Popup.scss:8
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:8", "ChallengeCard #OverlayContainer #ContinueRow #ContinueButton")]
    [CssBody("background: #32BDD2; padding: 5px 0; margin-left: 10px; border-radius: 5px;")]
    sealed class ChallengeCardOverlayContainerContinueRowContinueButtonCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "ContinueRow");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Padding(horizontal: 0, vertical: 5);
            view.Css.Margin.Left            = 10;
            view.Css.BackgroundColor        = "#32BDD2";
            view.Css.BorderRadius           = 5;

            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// App.UI/Styles/Templates/Popup.scss:8
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/Popup.scss:8", "ChallengeCard #OverlayContainer #ContinueRow #ContinueButton Stack")]
    [CssBody("width: calc(\"view.Parent.Width,pw=>pw - 30\");")]
    sealed class ChallengeCardOverlayContainerContinueRowContinueButtonStackCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "ContinueButton");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "ContinueRow");
            if (view == null) return false;
view = CssEngine.FindParentById(view, "OverlayContainer");
            if (view == null) return false;
view = CssEngine.FindParentByType<global::UI.Modules.ChallengeCard>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            var view = (Stack)untypedView;
            view.Css.Width                  = new Length.BindingLengthRequest(view.Parent.Width, pw => pw - 30);

            return Task.CompletedTask;
        }
    }
}
