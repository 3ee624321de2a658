/*
 * Builds the behaviour behind the side menu: a MenuItem row type with bindable icon, text and
 * chevron, the theme and pronounce switch rows, and a handler for each tap. OnInitializing stores
 * the current dark-mode and UI-translation flags in static fields, styles the container and calls
 * RefreshStyles. RefreshStyles updates the switch selection on every call, but it refreshes the UI
 * and restyles the items only when one of those two flags has changed since it last looked.
 * Navigation handlers hide the menu without awaiting it and then go forward to the page. Setting
 * taps change the current user through Apply, which runs RefreshStyles again.
 */
using Domain;
using SolveRio;
using Zebble;
using System;
using System.Threading.Tasks;
using UI.Pages;
using Olive;

namespace UI.Modules
{
	partial class MainMenu
	{
		public MainMenu()
		{
		}

        [Olive.EscapeGCopAttribute("Auto-generated"), global::Zebble.Services.Css.SourceCode("Templates/Menu/MainMenu.zbl")]
        public class MenuItem : Row
        {
            public MenuItem()
            {
                // Each row is 50 units high, with a bottom border in the text colour at alpha 60,
                // matching the colour that Refresh reapplies.
                this.Height(50).Border(bottom: 1, color: SolveRioColors.Text.WithAlpha(60));
            }

            /// <summary>
            /// Any assignment, true or false, draws the 3-unit top border.
            /// </summary>
            public bool Seperates { set => this.Border(top: 3, color: SolveRioColors.Text.WithAlpha(60)); }

            /// <summary>
            /// NoMore is bound to the chevron's Ignored property, so More = true shows the chevron;
            /// NoMore starts true, so items that never set More hide it.
            /// </summary>
            public bool More { set => NoMore.Set(!value); }
            public readonly Bindable<bool> NoMore = new Bindable<bool>(true);
            public readonly Bindable<string> IconUrl = new Bindable<string>();

            public string Text
            {
                set => ItemText.Set(value);
            }
            public readonly Bindable<string> ItemText = new Bindable<string>();

            /// <summary>
            /// Keeps the raw icon name so Refresh can rebuild IconUrl from it later.
            /// </summary>
            string _icon = null;
            public string Icon
            {
                set
                {
                    IconUrl.Set(global::Icon.Url(value));
                    _icon = value;
                }
            }

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                var __imageView4 = new ImageView().Bind("Path", () => IconUrl).Set(x => { x.Style.Height = 100.Percent(); }).Set(x => { x.Style.Width = 50; }).Set(x => { x.Style.Padding(12.0f); }).Set(x => { x.Style.Margin(null, 2f, 0f); });
                BoldView.Id = "BoldView";
                BoldView.Translate = true;
                BoldView.TextColor = SolveRioColors.Text;
                BoldView.Bind("Text", () => ItemText).Set(x => { x.Style.Height = 100.Percent(); }).Set(x => { x.Style.Font.Size = 15f; }).Set(x => { x.Style.TextAlignment = Zebble.Alignment.Left; }).Set(x => { x.Style.TextAlignment = Zebble.Alignment.Left; });
                ChevronView.Id = "ChevronView";
                ChevronView.Path = Chevron;
                // The chevron is ignored while NoMore is true, for example on Search, where More
                // is never set.
                ChevronView.Bind("Ignored", () => NoMore).Set(x => { x.Style.Height = 50; }).Set(x => { x.Style.Width = 50; }).Set(x => { x.Style.Padding(12.0f); });
                await this.AddRange(__imageView4, BoldView, ChevronView);
            }


            public Bold BoldView = new Bold();

            public ImageView ChevronView = new ImageView();

            string Chevron => global::Icon.Url("chevron-right");

            /// <summary>
            /// Reapplies the border, icon URL, text colour and chevron path from the current
            /// SolveRioColors values. The text is cleared and then set back to ItemText so the
            /// label is assigned a value again.
            /// </summary>
            public void Refresh()
            {
                this.Border(color: SolveRioColors.Text.WithAlpha(60));
                IconUrl.Set(global::Icon.Url(_icon));
                BoldView.TextColor(SolveRioColors.Text).Text(string.Empty).Text(ItemText.Value);
                ChevronView.Path = Chevron;
            }
        }

        public string VersionMessage => "Version " + Session.AppVersion;

        static readonly AnalyticsScope SettingsScope = new AnalyticsScope("Settings");

        /// <summary>
        /// These are static, so the snapshot outlives any single MainMenu instance and is compared
        /// against the session on each RefreshStyles call.
        /// </summary>
        static bool LastDarknessStatus = false, LastUiTranslationStatus = false;
        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            LastDarknessStatus = Session.IsDark; LastUiTranslationStatus = UserSession.Current.TranslateUI;

            MenuContainer.Background(SolveRioColors.Frame.Darken(10).WithAlpha(240)).X(0);
            MainMenuLauncher<MainMenu>.Current.AutoFlash = false;
            // The launcher's tap handler closes the menu from taps outside the container.
            MainMenuLauncher<MainMenu>.Current.Tapped.Handle(ev =>
            {
                // A tap counts as a request to close only when it lands right of MenuContainer's
                // right edge; taps inside that width leave the menu open.
                if (ev.Point.X > MenuContainer.ActualWidth) HideMenu();
            });

            // The snapshot was just taken, so the comparison in RefreshStyles matches and only the
            // switch values are set here.
            RefreshStyles();
        }

        public void RefreshStyles(bool refreshUi = true)
        {
            SwitchableItemSetValue();

            // Handle themes
            if (LastDarknessStatus == Session.IsDark && LastUiTranslationStatus == UserSession.Current.TranslateUI)
                return;

            LastDarknessStatus = Session.IsDark; LastUiTranslationStatus = UserSession.Current.TranslateUI;

            // When refreshUi is true, the session refresh starts without being awaited while the
            // menu restyles itself.
            if (refreshUi)
                Session.RefreshUI(true).RunInParallel();

            MenuContainer.Background(SolveRioColors.Frame.Darken(10).WithAlpha(240));

            // Refresh Items
            Items.AllChildren.Do(x => { if (x.GetType() != typeof(MenuItem)) return; (x as MenuItem).Refresh(); });

            // Local function, called at the top of RefreshStyles whether or not anything changed.
            void SwitchableItemSetValue()
            {
                // Each pair gets opposite conditions, so exactly one button of each switch carries
                // the "Selected" suffix.
                ThemeDark.CssClass("IconButtonLeft" + Olive.OliveExtensions.OnlyWhen("Selected", UserSession.Current.CurrentTheme() == "Dark"));
                ThemeLight.CssClass("IconButtonRight" + Olive.OliveExtensions.OnlyWhen("Selected", UserSession.Current.CurrentTheme() != "Dark"));
                PlaySound_On.CssClass("IconButtonRight" + Olive.OliveExtensions.OnlyWhen("Selected", UserSession.Current.AutoPronounce));
                PlaySound_Off.CssClass("IconButtonLeft" + Olive.OliveExtensions.OnlyWhen("Selected", !UserSession.Current.AutoPronounce));

                var border = 1;
                var borderColor = SolveRioColors.Text.WithAlpha(60);
                Theme.Border(bottom: border, color: borderColor);
                PlaySound.Border(bottom: border, color: borderColor);
            }

            // These run only after a detected change, because the early return skips them
            // otherwise.
            ThemeText.Text(string.Empty).Text("Theme");
            PronounceText.Text(string.Empty).Text("Pronounce");
        }

        static Task HideMenu() => MainMenuLauncher<MainMenu>.Current.HideMenu();
        /// <summary>
        /// The menu hides in parallel; if the current page is already a TPage, no navigation
        /// happens.
        /// </summary>
        Task Go<TPage>() where TPage : Page
        {
            HideMenu().RunInParallel();
            if (Nav.CurrentPage is TPage) return Task.CompletedTask;
            return Nav.Forward<TPage>();
        }

        Task SearchTapped() => Go<Search>();
        Task SupportTapped() => Go<SupportOptionsPage>();
        Task PersonaliseTapped() => Go<MyInterests>();
        Task PreferencesTapped() => Go<Preferences>();
        /// <summary>
        /// Unregistered users see an alert and are sent to sign in. Otherwise the user must confirm
        /// multi-device use, and then the sync runs in order: copy known words, upload, apply sync,
        /// refresh billing, update ranking.
        /// </summary>
        async Task SyncTapped()
        {
            if (!UserSession.IsRegistered())
            {
                await Alert.Show("You're not signed in.", "If you have never registered before, your data will not have been saved to the cloud and unfortunately you might have to start over.\n\nIf you had registered before, please log in to retrieve your data.");

                await Nav.Forward<SignInOrSignUp>();
                return;
            }

            if (!await Alert.Confirm("Multiple devices?", "Do you use SolveRio on more than one device at the same time?")) return;

            // A delete request newer than midnight two days ago skips the sync; with today as the
            // 10th, a request on the 8th at 09:00 shows the toast.
            if (UserSession.Current.LastDeleteRequested > LocalTime.Today.AddDays(-2))
            {
                Alert.Toast("All up-to-date✓").RunInParallel();
                return;
            }

            await Waiting.Show();

            Analytics.Record(SettingsScope, "SyncStart");

            // Known words are added to the knowledge store before the upload so that they are part
            // of it.
            foreach (var word in UserSession.Current.Known.Words())
                UserSession.Knowledge.AddToKnew(word);

            await UserFileStore.Upload(false);

            await Sync.Apply();

            await Zebble.Billing.BillingContext.Current.Refresh(Domain.BillingContextExtensions.ToBillingUser(Domain.UserSession.Current));

            PersonalRanking.Update();

            await Waiting.Hide();

            Analytics.Record(SettingsScope, "SyncEnd");
        }
        Task ShareTapped()
        {
            Analytics.Record("Share");
            HideMenu().RunInParallel();

            // The message is shared with the title "SolveRio" and the marketing site URL for the
            // current payment authority.
            return Domain.Share.GetMessage().Share(
                "SolveRio",
                UrlDiscovery.GetMarketingWebsiteUrl(Zebble.Billing.BillingContext.PaymentAuthority, "", ""));
        }
        Task AboutTapped()
        {
            HideMenu().RunInParallel();
            Analytics.Record("AboutUs");
            return Device.OS.OpenBrowser(UrlDiscovery.GetMarketingWebsiteUrl(Zebble.Billing.BillingContext.PaymentAuthority, "about"));
        }
        /// <summary>
        /// Both theme buttons share this handler; the tapped view's Id decides between "Dark" and
        /// "Light".
        /// </summary>
        Task ThemeChangeTapped(TouchEventArgs arg)
        {
            HideMenu().RunInParallel();
            return Apply("Theme", (x) => { x.DarkMode = arg.View.Id == nameof(ThemeDark) ? "Dark" : "Light"; });
        }
        Task PronounceChangeTapped(TouchEventArgs arg) => Apply(nameof(UserInfo.AutoPronounce), (u) => u.AutoPronounce = arg.View.Id == nameof(PlaySound_On));

        /// <summary>
        /// The change is applied directly to the current user. RefreshStyles(true) then calls
        /// Session.RefreshUI only if the dark-mode or translation flag changed, so a pronounce tap
        /// only updates the switch classes.
        /// </summary>
        async Task Apply(string aspect, Action<User> change)
        {
            change(UserSession.Current);
            RefreshStyles(true);
        }
    }
}
