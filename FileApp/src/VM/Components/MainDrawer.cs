/*
 * Backs a side drawer menu. Its bindables mirror the current user's settings and billing state,
 * and its tap handlers change those settings or navigate. Refresh copies the user's theme,
 * auto-pronounce and hybrid flags, the pro status and the version text into the bindables. Each
 * settings tap writes to the user first and then calls Refresh to push the new value back out.
 * Most navigation taps close the drawer by clearing IsExpanded before launching a page or browser,
 * and several pick a web or native page from IsHybrid.
 */
using Domain;
using System;
using System.Threading.Tasks;
using SolveRio;
using Olive;
using Zebble;
using Zebble.Mvvm;
using VM.Pages;
using Microsoft.Extensions.Logging;

namespace VM.Components
{
    class MainDrawer : ViewModel
    {
        public readonly Bindable<bool> HideHybrid = new();
        public readonly Bindable<bool> IsExpanded = new();
        public readonly Bindable<bool> HasPro = new();
        public readonly Bindable<string> DarkMode = new();
        public readonly Bindable<bool> AutoPronounce = new();
        public readonly Bindable<bool> IsHybrid = new();
        public readonly Bindable<string> VersionMessage = new();
        public readonly Bindable<bool> SyncBadge = new();

        /// <summary>
        /// True only when the stored mode is exactly "Dark"; any other value, including null, reads
        /// as light through IsLightTheme.
        /// </summary>
        public Bindable<bool> IsDarkTheme => DarkMode.Get(x => x == "Dark");
        public Bindable<bool> IsLightTheme => IsDarkTheme.Get(x => !x);

        public void Refresh()
        {
            HasPro.Set(Zebble.Billing.BillingContext.Current.HasPro());
            DarkMode.Set(User.DarkMode);
            AutoPronounce.Set(User.AutoPronounce);
            IsHybrid.Set(User.IsHybrid);
            VersionMessage.Set("Version " + Session.AppVersion);
        }

        /// <summary>
        /// Reads the session user on every access, so taps always write to whichever user is
        /// current at that moment.
        /// </summary>
        static User User => UserSession.Current;

        public void ShowDrawer()
        {
            // Recomputed each time the drawer opens, so it reflects the user's domain at that
            // moment.
            HideHybrid.Set(!UserSession.Current.IsOfficialDomain());
            IsExpanded.Set(true);
        }

        public void HideDrawer() => IsExpanded.Set(false);

        public Task TapSearch()
        {
            HideDrawer();
            return Search.Launch();
        }

        public void TapDarkTheme()
        {
            User.DarkMode = "Dark";
            Analytics.Record("Theme", User.DarkMode);
            Refresh();
        }

        public void TapLightTheme()
        {
            User.DarkMode = "Light";
            Analytics.Record("Theme", User.DarkMode);
            Refresh();
        }

        public void TapAutoPronounce()
        {
            // Flips the setting from the bindable rather than the user object, which relies on
            // Refresh having kept the two in step.
            User.AutoPronounce = AutoPronounce == false;
            Analytics.Record("AutoPronounce", User.AutoPronounce.ToString());
            Refresh();
        }

        public void TapHybrid()
        {
            User.IsHybrid = IsHybrid == false;
            Refresh();
        }

        public Task TapPreferences()
        {
            HideDrawer();
            return IsHybrid ? WebPreferences.Launch() : Preferences.Launch();
        }

        public Task TapMyInterests()
        {
            HideDrawer();
            return MyInterests.Launch();
        }

        public async Task TapSync()
        {
            // The drawer closes only after Sync.Prepare completes; if Prepare throws, the drawer
            // stays open.
            await Sync.Prepare();
            HideDrawer();
        }

        public Task TapChromeExtension()
        {
            // Pro users open the extension page and others get the feature peek; neither path
            // closes the drawer.
            if (Zebble.Billing.BillingContext.Current.HasPro()) return ChromeExtension.Launch();
            else return Feature.Chrome.Peek();
        }

        public Task TapUpgrade()
        {
            HideDrawer();
            return Membership.Launch("Menu", canIgnore: true);
        }

        public Task TapSupport()
        {
            HideDrawer();
            return IsHybrid ? WebSupport.Launch() : SupportOptionsPage.Launch();
        }

        public Task TapAccountSettings()
        {
            HideDrawer();
            // Non-hybrid users reach account settings through the same Preferences page that
            // TapPreferences opens.
            return IsHybrid ? WebAccount.Launch() : Preferences.Launch();
        }

        public Task TapShare()
        {
            Analytics.Record("Share");
            HideDrawer();
            return Device.Sharing.Share("Have you seen SolveRio? It's an amazing AI-based app to perfect your vocabulary.", "SolveRio",
                 url: UrlDiscovery.GetMarketingWebsiteUrl(Zebble.Billing.BillingContext.PaymentAuthority, "")
               );
        }

        public Task TapPrivacy()
        {
            HideDrawer();
            return Device.OS.OpenBrowser(UrlDiscovery.GetPrivacyUrl());
        }

        public Task TapAbout()
        {
            Analytics.Record("AboutUs");
            HideDrawer();
            return Device.OS.OpenBrowser(UrlDiscovery.GetMarketingWebsiteUrl(Zebble.Billing.BillingContext.PaymentAuthority, "about"));
        }

        public Task TapVideoGuide()
        {
            HideDrawer();
            return VideoGuide.Launch();
        }
    }
}
