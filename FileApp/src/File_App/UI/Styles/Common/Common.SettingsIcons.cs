/*
 * Sets icon images on views inside the Preferences and ChallengeTypeSettings pages. Each icon is a
 * small CSS rule class. Matches accepts a view when CssEngine.FindParentByType finds a view of the
 * rule's page type for it, and Apply sets view.Css.BackgroundImagePath to a fixed image path under
 * Images/Icons/black. Apply does not repeat the page check, so it relies on being called only for
 * views that Matches accepted. Neither method keeps state, so no rule depends on another. The
 * attributes on each class record the stylesheet location, the selector text and the CSS body for
 * that rule.
 */
using System.Threading.Tasks;
using Olive;
using UI.Pages;
using Zebble;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Gives .icon-settings elements under a ChallengeTypeSettings page the black settings icon.
    /// CssSelector here and CssSelectorAttribute on the later classes name the same attribute,
    /// because C# lets an attribute's Attribute suffix be left off.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Templates/_Core.scss:129", "ChallengeTypeSettings .icon-settings")]
    [CssBody(@"background-image: url(""Images/Icons/black/settings.png"");")]
    internal class ChallengeTypeSettingsIconSettingsCssRule : CssRule
    {
        /// <summary>
        /// Decides the match from the view's page alone: a ChallengeTypeSettings found by
        /// FindParentByType means true, and a null result means false. The .icon-settings class in
        /// the selector text is not tested inside this method.
        /// </summary>
        public override bool Matches(Zebble.View view)
        {
            // Reassigning the parameter changes only this method's local reference, not the
            // caller's variable. Example: a view placed in a ChallengeTypeSettings page gets a
            // non-null result here, so the method returns true.
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            // Null is the only way to reject a view, and any non-null result counts as a match.
            if (view == null) return false;
            return true;
        }

        /// <summary>
        /// Overwrites any background image path the view already had. Calling it again on the same
        /// view leaves the same value, so repeated styling passes give the same result.
        /// </summary>
        public override Task Apply(Zebble.View view)
        {
            // Keep this path the same as the url in CssBody above. This method does not read that
            // attribute, so the two can drift apart if only one is edited.
            view.Css.BackgroundImagePath = "Images/Icons/black/settings.png";
            // The work is synchronous, so an already completed task is returned rather than making
            // the method async.
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Message icon for Preferences views. It matches the ChallengeTypeSettings message rule below
    /// except for the page type, so replacing message-circle.png means editing both classes and
    /// both CssBody strings.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:131", "Preferences .icon-msg")]
    [CssBody(@"background-image: url(""Images/Icons/black/message-circle.png"");")]
    internal class PreferencesIconMsgCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Same test as the settings rule but against Preferences. A view placed under both
            // page types would satisfy this rule and the ChallengeTypeSettings one alike.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The path is relative, with no leading slash, like every image path in these rules.
            view.Css.BackgroundImagePath = "Images/Icons/black/message-circle.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Shares its selector location and image with the Preferences message rule above. Only the
    /// type passed to FindParentByType differs.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:131", "ChallengeTypeSettings .icon-msg")]
    [CssBody(@"background-image: url(""Images/Icons/black/message-circle.png"");")]
    internal class ChallengeTypeSettingsIconMsgCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Example: a view whose pages include no ChallengeTypeSettings gets null here, so the
            // method returns false.
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/message-circle.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Email icon for Preferences views. Apply writes mail.png, the same file the
    /// ChallengeTypeSettings email rule uses.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("", "Preferences .icon-email")]
    [CssBody(@"background-image: url(""Images/Icons/black/mail.png"");")]
    internal class PreferencesIconEmailCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Only the Preferences page type decides the match; the .icon-email class is not
            // checked in this method.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/mail.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings twin of the email rule above. Both must change together to keep the
    /// two pages' email icons the same.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("", "ChallengeTypeSettings .icon-email")]
    [CssBody(@"background-image: url(""Images/Icons/black/mail.png"");")]
    internal class ChallengeTypeSettingsIconEmailCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Must match the CssBody url above, as in every rule here.
            view.Css.BackgroundImagePath = "Images/Icons/black/mail.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Add-user icon for Preferences views, taken from user-plus.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "Preferences .icon-user-plus")]
    [CssBody(@"background-image: url(""Images/Icons/black/user-plus.png"");")]
    internal class PreferencesIconUserPlusCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Returns true for any view that FindParentByType relates to a Preferences page.
            // Nothing about the view itself is checked.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/user-plus.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same user-plus image as the Preferences rule above, applied when the page is
    /// ChallengeTypeSettings.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "ChallengeTypeSettings .icon-user-plus")]
    [CssBody(@"background-image: url(""Images/Icons/black/user-plus.png"");")]
    internal class ChallengeTypeSettingsIconUserPlusCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Sets the path directly on the view's Css object and changes nothing else in its
            // style.
            view.Css.BackgroundImagePath = "Images/Icons/black/user-plus.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Clock icon for Preferences views. Its ChallengeTypeSettings twin follows and uses the same
    /// clock.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "Preferences .icon-clock")]
    [CssBody(@"background-image: url(""Images/Icons/black/clock.png"");")]
    internal class PreferencesIconClockCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A non-null result counts as a match wherever it comes from in the view's ancestry.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/clock.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Clock icon for ChallengeTypeSettings views, paired with the Preferences clock rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "ChallengeTypeSettings .icon-clock")]
    [CssBody(@"background-image: url(""Images/Icons/black/clock.png"");")]
    internal class ChallengeTypeSettingsIconClockCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Example: a view in a ChallengeTypeSettings page gets a non-null result, so the
            // method returns true and Apply sets clock.png.
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/clock.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Log-out icon for Preferences views, drawn from log-out.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "Preferences .icon-log-out")]
    [CssBody(@"background-image: url(""Images/Icons/black/log-out.png"");")]
    internal class PreferencesIconLogOutCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The result is only a path string; nothing here checks that the image file exists.
            view.Css.BackgroundImagePath = "Images/Icons/black/log-out.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings log-out icon, sharing log-out.png with the Preferences rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "ChallengeTypeSettings .icon-log-out")]
    [CssBody(@"background-image: url(""Images/Icons/black/log-out.png"");")]
    internal class ChallengeTypeSettingsIconLogOutCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/log-out.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Storage icon for Preferences views. The image file is storage-icon.png, not storage.png, so
    /// the file name cannot be derived from the class suffix.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "Preferences .icon-storage")]
    [CssBody(@"background-image: url(""Images/Icons/black/storage-icon.png"");")]
    internal class PreferencesIconStorageCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Returns false for any view that FindParentByType does not relate to a Preferences
            // page.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The path differs from the selector's icon name, so rename the asset and this string
            // together.
            view.Css.BackgroundImagePath = "Images/Icons/black/storage-icon.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings storage icon. It also uses storage-icon.png, so both storage rules
    /// change together.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "ChallengeTypeSettings .icon-storage")]
    [CssBody(@"background-image: url(""Images/Icons/black/storage-icon.png"");")]
    internal class ChallengeTypeSettingsIconStorageCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The same path appears in this rule's CssBody and in the Preferences storage rule.
            view.Css.BackgroundImagePath = "Images/Icons/black/storage-icon.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Up-arrow circle icon for Preferences views, using arrow-up-circle.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "Preferences .icon-arrow-up-circle")]
    [CssBody(@"background-image: url(""Images/Icons/black/arrow-up-circle.png"");")]
    internal class PreferencesIconArrowUpCircleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The match depends only on the Preferences page type.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/arrow-up-circle.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings copy of the arrow-up-circle rule. Only the type passed to
    /// FindParentByType differs.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "ChallengeTypeSettings .icon-arrow-up-circle")]
    [CssBody(@"background-image: url(""Images/Icons/black/arrow-up-circle.png"");")]
    internal class ChallengeTypeSettingsIconArrowUpCircleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/arrow-up-circle.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Repeat icon for Preferences views, from repeat.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "Preferences .icon-repeat")]
    [CssBody(@"background-image: url(""Images/Icons/black/repeat.png"");")]
    internal class PreferencesIconRepeatCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Completes synchronously after one property assignment.
            view.Css.BackgroundImagePath = "Images/Icons/black/repeat.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings repeat icon. Both repeat rules share repeat.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "ChallengeTypeSettings .icon-repeat")]
    [CssBody(@"background-image: url(""Images/Icons/black/repeat.png"");")]
    internal class ChallengeTypeSettingsIconRepeatCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/repeat.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Download icon for Preferences views, from download.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "Preferences .icon-download")]
    [CssBody(@"background-image: url(""Images/Icons/black/download.png"");")]
    internal class PreferencesIconDownloadCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Example: a view with no Preferences page gets null here, so Matches returns false
            // and this rule's icon is not chosen by it.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/download.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings download icon, kept in step with the Preferences rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "ChallengeTypeSettings .icon-download")]
    [CssBody(@"background-image: url(""Images/Icons/black/download.png"");")]
    internal class ChallengeTypeSettingsIconDownloadCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/download.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The .icon-chrome selector maps to chrome-extension.png, not chrome.png, for Preferences
    /// views.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "Preferences .icon-chrome")]
    [CssBody(@"background-image: url(""Images/Icons/black/chrome-extension.png"");")]
    internal class PreferencesIconChromeCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Keep this longer file name in step with CssBody and with the ChallengeTypeSettings
            // chrome rule.
            view.Css.BackgroundImagePath = "Images/Icons/black/chrome-extension.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings variant of the chrome icon, also using chrome-extension.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "ChallengeTypeSettings .icon-chrome")]
    [CssBody(@"background-image: url(""Images/Icons/black/chrome-extension.png"");")]
    internal class ChallengeTypeSettingsIconChromeCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/chrome-extension.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Help icon for Preferences views, from help-circle.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "Preferences .icon-help-circle")]
    [CssBody(@"background-image: url(""Images/Icons/black/help-circle.png"");")]
    internal class PreferencesIconHelpCircleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The same path appears in the ChallengeTypeSettings help rule, which follows.
            view.Css.BackgroundImagePath = "Images/Icons/black/help-circle.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings help icon, identical to the Preferences help rule except for the page
    /// type.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "ChallengeTypeSettings .icon-help-circle")]
    [CssBody(@"background-image: url(""Images/Icons/black/help-circle.png"");")]
    internal class ChallengeTypeSettingsIconHelpCircleCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/help-circle.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Tool icon for Preferences views, from tool.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:135", "Preferences .icon-tool")]
    [CssBody(@"background-image: url(""Images/Icons/black/tool.png"");")]
    internal class PreferencesIconToolCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Only the Preferences page type decides the match, as in each Preferences rule here.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/tool.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings tool icon, paired with the Preferences rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:135", "ChallengeTypeSettings .icon-tool")]
    [CssBody(@"background-image: url(""Images/Icons/black/tool.png"");")]
    internal class ChallengeTypeSettingsIconToolCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/tool.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Info icon for Preferences views, from info.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:135", "Preferences .icon-info")]
    [CssBody(@"background-image: url(""Images/Icons/black/info.png"");")]
    internal class PreferencesIconInfoCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Replaces whatever background image the view had before this rule ran.
            view.Css.BackgroundImagePath = "Images/Icons/black/info.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings info icon, with the same info.png path.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:135", "ChallengeTypeSettings .icon-info")]
    [CssBody(@"background-image: url(""Images/Icons/black/info.png"");")]
    internal class ChallengeTypeSettingsIconInfoCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/info.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Feather icon for Preferences views, from feather.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:135", "Preferences .icon-feather")]
    [CssBody(@"background-image: url(""Images/Icons/black/feather.png"");")]
    internal class PreferencesIconFeatherCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The path is relative to the app's resources, like the other Images/Icons/black paths
            // here.
            view.Css.BackgroundImagePath = "Images/Icons/black/feather.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings feather icon, sharing feather.png with the Preferences rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:135", "ChallengeTypeSettings .icon-feather")]
    [CssBody(@"background-image: url(""Images/Icons/black/feather.png"");")]
    internal class ChallengeTypeSettingsIconFeatherCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/feather.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The .icon-share selector maps to share-dark.png, not share.png, for Preferences views.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:135", "Preferences .icon-share")]
    [CssBody(@"background-image: url(""Images/Icons/black/share-dark.png"");")]
    internal class PreferencesIconShareCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // If this file name changes, update CssBody here and the ChallengeTypeSettings share
            // rule as well.
            view.Css.BackgroundImagePath = "Images/Icons/black/share-dark.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings share icon, using the same share-dark.png as the Preferences rule.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:135", "ChallengeTypeSettings .icon-share")]
    [CssBody(@"background-image: url(""Images/Icons/black/share-dark.png"");")]
    internal class ChallengeTypeSettingsIconShareCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Must stay equal to this class's CssBody url.
            view.Css.BackgroundImagePath = "Images/Icons/black/share-dark.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Trash icon for Preferences views, from trash.png.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:135", "Preferences .icon-trash")]
    [CssBody(@"background-image: url(""Images/Icons/black/trash.png"");")]
    internal class PreferencesIconTrashCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // A null result from FindParentByType is the only reason this rule rejects a view.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/trash.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// ChallengeTypeSettings trash icon, paired with the Preferences trash rule above.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:135", "ChallengeTypeSettings .icon-trash")]
    [CssBody(@"background-image: url(""Images/Icons/black/trash.png"");")]
    internal class ChallengeTypeSettingsIconTrashCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<ChallengeTypeSettings>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/trash.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Server icon for Preferences views, from server.png. It has no ChallengeTypeSettings twin.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Templates/_Core.scss:134", "Preferences .icon-server")]
    [CssBody(@"background-image: url(""Images/Icons/black/server.png"");")]
    internal class PreferencesIconServerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Matches any view that FindParentByType relates to a Preferences page.
            view = CssEngine.FindParentByType<Preferences>(view);
            if (view == null) return false;
            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Sets the server icon path and completes at once, like every Apply in this set.
            view.Css.BackgroundImagePath = "Images/Icons/black/server.png";
            return Task.CompletedTask;
        }
    }
}
