using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:106", "Preferences Row IconButton TextView")]
    [CssBody("font-size: 12px;")]
    class PreferencesRowIconButtonTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<IconButton>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Row>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            TextView view = (TextView)untypedView;
            view.Css.Font.Size = 12f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:106", "ChallengeTypeSettings Row IconButton TextView")]
    [CssBody("font-size: 12px;")]
    class ChallengeTypeSettingsRowIconButtonTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<IconButton>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Row>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            TextView view = (TextView)untypedView;
            view.Css.Font.Size = 12f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:106", "Preferences .VersionInfo")]
    [CssBody("margin: 10px 16px; width: calc(\"Container\"); font-size: 13px; text-align: center; opacity: 0.7;")]
    class PreferencesVersionInfoCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
            view.Css.Font.Size = 13f;
            view.Css.Margin((float?)null, (float?)16, (float?)10, (float?)null, (float?)null, (float?)null, (float?)null);
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.Opacity = 0.7f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:106", "ChallengeTypeSettings .VersionInfo")]
    [CssBody("margin: 10px 16px; width: calc(\"Container\"); font-size: 13px; text-align: center; opacity: 0.7;")]
    class ChallengeTypeSettingsVersionInfoCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
            view.Css.Font.Size = 13f;
            view.Css.Margin((float?)null, (float?)16, (float?)10, (float?)null, (float?)null, (float?)null, (float?)null);
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.Opacity = 0.7f;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:106", "Preferences #SettingsLink")]
    [CssBody("margin: 5px 0;")]
    class PreferencesSettingsLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin((float?)null, (float?)0, (float?)5, (float?)null, (float?)null, (float?)null, (float?)null);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:106", "ChallengeTypeSettings #SettingsLink")]
    [CssBody("margin: 5px 0;")]
    class ChallengeTypeSettingsSettingsLinkCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Margin((float?)null, (float?)0, (float?)5, (float?)null, (float?)null, (float?)null, (float?)null);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:109", "Preferences Regular")]
    [CssBody("padding: 12px 0 10px 0; width: calc(\"Container\");")]
    class PreferencesRegularCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            Regular view = (Regular)untypedView;
            view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
            view.Css.Padding((float?)null, (float?)null, (float?)null, (float?)12, (float?)0, (float?)10, (float?)0);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:109", "ChallengeTypeSettings Regular")]
    [CssBody("padding: 12px 0 10px 0; width: calc(\"Container\");")]
    class ChallengeTypeSettingsRegularCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            Regular view = (Regular)untypedView;
            view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
            view.Css.Padding((float?)null, (float?)null, (float?)null, (float?)12, (float?)0, (float?)10, (float?)0);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:109", "Preferences #EmailRegular")]
    [CssBody("padding: 10px 0px; width: 45px;")]
    class PreferencesEmailRegularCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = (Length.LengthRequest)45;
            view.Css.Padding((float?)null, (float?)0, (float?)10, (float?)null, (float?)null, (float?)null, (float?)null);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:109", "ChallengeTypeSettings #EmailRegular")]
    [CssBody("padding: 10px 0px; width: 45px;")]
    class ChallengeTypeSettingsEmailRegularCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = (Length.LengthRequest)45;
            view.Css.Padding((float?)null, (float?)0, (float?)10, (float?)null, (float?)null, (float?)null, (float?)null);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:109", "Preferences #LogoutRegular")]
    [CssBody("padding: 10px 0px; width: 55px;")]
    class PreferencesLogoutRegularCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = (Length.LengthRequest)55;
            view.Css.Padding((float?)null, (float?)0, (float?)10, (float?)null, (float?)null, (float?)null, (float?)null);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:109", "ChallengeTypeSettings #LogoutRegular")]
    [CssBody("padding: 10px 0px; width: 55px;")]
    class ChallengeTypeSettingsLogoutRegularCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Width = (Length.LengthRequest)55;
            view.Css.Padding((float?)null, (float?)0, (float?)10, (float?)null, (float?)null, (float?)null, (float?)null);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:109", "Preferences Header")]
    [CssBody("font-size: 12px; margin-top: 10px;")]
    class PreferencesHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            Header view = (Header)untypedView;
            view.Css.Font.Size = 12f;
            view.Css.Margin.Top = (Length.LengthRequest)10;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:109", "ChallengeTypeSettings Header")]
    [CssBody("font-size: 12px; margin-top: 10px;")]
    class ChallengeTypeSettingsHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View untypedView)
        {
            Header view = (Header)untypedView;
            view.Css.Font.Size = 12f;
            view.Css.Margin.Top = (Length.LengthRequest)10;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:111", "Preferences .MenuReg")]
    [CssBody("padding: 12px 0 10px 0; width: calc(\"Container\"); height: 40px;")]
    class PreferencesMenuRegCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = (Length.LengthRequest)40;
            view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
            view.Css.Padding((float?)null, (float?)null, (float?)null, (float?)12, (float?)0, (float?)10, (float?)0);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:111", "ChallengeTypeSettings .MenuReg")]
    [CssBody("padding: 12px 0 10px 0; width: calc(\"Container\"); height: 40px;")]
    class ChallengeTypeSettingsMenuRegCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = (Length.LengthRequest)40;
            view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
            view.Css.Padding((float?)null, (float?)null, (float?)null, (float?)12, (float?)0, (float?)10, (float?)0);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:111", "Preferences .MenuText")]
    [CssBody("font-size: 12px; width: calc(\"Container\"); text-align: right; height: 40px; margin-right: 5px;")]
    class PreferencesMenuTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = (Length.LengthRequest)40;
            view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
            view.Css.Font.Size = 12f;
            view.Css.Margin.Right = (Length.LengthRequest)5;
            view.Css.TextAlignment = Alignment.Right;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:111", "ChallengeTypeSettings .MenuText")]
    [CssBody("font-size: 12px; width: calc(\"Container\"); text-align: right; height: 40px; margin-right: 5px;")]
    class ChallengeTypeSettingsMenuTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = (Length.LengthRequest)40;
            view.Css.Width = (Length.LengthRequest)Length.AutoStrategy.Container;
            view.Css.Font.Size = 12f;
            view.Css.Margin.Right = (Length.LengthRequest)5;
            view.Css.TextAlignment = Alignment.Right;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:111", "Preferences .IconButtonLeft")]
    [CssBody("background-color: #D9DDED; font-size: 12px; color: #755985; padding-bottom: 8px; width: 60px; height: 30px; margin: 5px 0;")]
    class PreferencesIconButtonLeftCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = (Length.LengthRequest)30;
            view.Css.Width = (Length.LengthRequest)60;
            view.Css.Font.Size = 12f;
            view.Css.Padding.Bottom = (Length.LengthRequest)8;
            view.Css.Margin((float?)null, (float?)0, (float?)5, (float?)null, (float?)null, (float?)null, (float?)null);
            view.Css.BackgroundColor = (Color)"#D9DDED";
            view.Css.TextColor = (Color)"#755985";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:111", "Preferences .IconButtonMiddle")]
    [CssBody("background-color: #D9DDED; font-size: 12px; color: #755985; padding-bottom: 8px; width: 60px; height: 30px; margin: 5px 0;")]
    class PreferencesIconButtonMiddleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = (Length.LengthRequest)30;
            view.Css.Width = (Length.LengthRequest)60;
            view.Css.Font.Size = 12f;
            view.Css.Padding.Bottom = (Length.LengthRequest)8;
            view.Css.Margin((float?)null, (float?)0, (float?)5, (float?)null, (float?)null, (float?)null, (float?)null);
            view.Css.BackgroundColor = (Color)"#D9DDED";
            view.Css.TextColor = (Color)"#755985";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:111", "Preferences .IconButtonRight")]
    [CssBody("background-color: #D9DDED; font-size: 12px; color: #755985; padding-bottom: 8px; width: 60px; height: 30px; margin: 5px 0;")]
    class PreferencesIconButtonRightCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = (Length.LengthRequest)30;
            view.Css.Width = (Length.LengthRequest)60;
            view.Css.Font.Size = 12f;
            view.Css.Padding.Bottom = (Length.LengthRequest)8;
            view.Css.Margin((float?)null, (float?)0, (float?)5, (float?)null, (float?)null, (float?)null, (float?)null);
            view.Css.BackgroundColor = (Color)"#D9DDED";
            view.Css.TextColor = (Color)"#755985";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:111", "ChallengeTypeSettings .IconButtonLeft")]
    [CssBody("background-color: #D9DDED; font-size: 12px; color: #755985; padding-bottom: 8px; width: 60px; height: 30px; margin: 5px 0;")]
    class ChallengeTypeSettingsIconButtonLeftCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = (Length.LengthRequest)30;
            view.Css.Width = (Length.LengthRequest)60;
            view.Css.Font.Size = 12f;
            view.Css.Padding.Bottom = (Length.LengthRequest)8;
            view.Css.Margin((float?)null, (float?)0, (float?)5, (float?)null, (float?)null, (float?)null, (float?)null);
            view.Css.BackgroundColor = (Color)"#D9DDED";
            view.Css.TextColor = (Color)"#755985";
            return Task.CompletedTask;
        }
    }
}
