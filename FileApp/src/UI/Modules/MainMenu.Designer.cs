using Zebble; using System; using System.Linq; using System.Threading.Tasks; using UI.Pages;
using UI.Modules;
using System.Collections.Generic; using Zebble.AndroidOS; 
#pragma warning disable

namespace UI.Modules
{
    [Olive.EscapeGCopAttribute("Auto-generated"), global::Zebble.Services.Css.SourceCode("Templates/Menu/MainMenu.zbl")]
    partial class MainMenu : Canvas
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            MenuContainer.Id = "MenuContainer";
            // The container fills the whole menu height; the launcher's tap handler compares taps
            // against its width.
            MenuContainer.Set(x => { x.Style.Height = 100.Percent(); });
            var logo = new ImageView { Path = "images/logo.png", Alignment = Alignment.Center }.Set(x => { x.Style.Height = 120; });
            Items.Id = "Items";
            // The negative top margin pulls the item list up under the 120-high logo.
            Items.Set(x => { x.Style.Margin.Top = -20; });
            var __menuItem1 = new UI.Modules.MainMenu.MenuItem { Text = "Search", Icon = "search" }.On(x => x.Tapped, SearchTapped);
            Theme.Id = "Theme";
            Theme.CssClass = "SwitchItem";
            var themeIcon = new ImageView { CssClass = "icon icon-tablet" };
            ThemeText.Id = "ThemeText";
            ThemeText.Translate = true;
            ThemeText.Text = "Theme";
            ThemeText.CssClass = "MenuReg";
            ThemeDark.Id = "ThemeDark";
            ThemeDark.CssClass = "IconButtonLeft";
            // Both theme buttons share ThemeChangeTapped, which tells them apart by Id, so these
            // Ids must stay as set here.
            ThemeDark.On(x => x.Tapped, ThemeChangeTapped);
            ThemeLight.Id = "ThemeLight";
            ThemeLight.CssClass = "IconButtonRight";
            ThemeLight.On(x => x.Tapped, ThemeChangeTapped);
            PlaySound.Id = "PlaySound";
            PlaySound.CssClass = "SwitchItem";
            var __imageView3 = new ImageView { CssClass = "icon icon-volume1" };
            PronounceText.Id = "PronounceText";
            PronounceText.Translate = true;
            PronounceText.Text = "Pronounce";
            PronounceText.CssClass = "MenuReg";
            PlaySound_Off.Id = "PlaySound_Off";
            PlaySound_Off.Text = "Off";
            PlaySound_Off.CssClass = "IconButtonLeft";
            // Both pronunciation buttons share PronounceChangeTapped, which checks for the
            // PlaySound_On Id.
            PlaySound_Off.On(x => x.Tapped, PronounceChangeTapped);
            PlaySound_On.Id = "PlaySound_On";
            PlaySound_On.Text = "On";
            PlaySound_On.CssClass = "IconButtonRight";
            PlaySound_On.On(x => x.Tapped, PronounceChangeTapped);
            var __menuItem2 = new UI.Modules.MainMenu.MenuItem { Text = "More Settings", Icon = "settings", More = true, Seperates = true }.On(x => x.Tapped, PreferencesTapped);
            var __menuItem3 = new UI.Modules.MainMenu.MenuItem { Text = "My Interests", Icon = "quote", More = true }.On(x => x.Tapped, PersonaliseTapped);
            var __menuItem4 = new UI.Modules.MainMenu.MenuItem { Text = "Sync devices", Icon = "repeat" }.On(x => x.Tapped, SyncTapped);
            var __menuItem5 = new UI.Modules.MainMenu.MenuItem { Text = "Support & feedback", Icon = "tool", More = true, Seperates = true }.On(x => x.Tapped, SupportTapped);
            var __menuItem6 = new UI.Modules.MainMenu.MenuItem { Text = "Share", Icon = "share" }.On(x => x.Tapped, ShareTapped);
            var __menuItem7 = new UI.Modules.MainMenu.MenuItem { Text = "About us", Icon = "info" }.On(x => x.Tapped, AboutTapped);
            // The version text is read once while the markup is built, so it does not update
            // later.
            var __light1 = new Light { Translate = true, Text = VersionMessage }.Set(x => { x.Style.Font.Size = 12f; }).Set(x => { x.Style.Margin.Top = 20f; }).Set(x => { x.Style.TextAlignment = Alignment.Center; }).Set(x => { x.Style.Opacity = .7f; });
            await Theme.AddRange(themeIcon, ThemeText, ThemeDark, ThemeLight);
            await PlaySound.AddRange(__imageView3, PronounceText, PlaySound_Off, PlaySound_On);
            // The order of children here sets the order of the rows on screen: search, the two
            // switch rows, then the link items.
            await Items.AddRange(__menuItem1, Theme, PlaySound, __menuItem2, __menuItem3, __menuItem4, __menuItem5, __menuItem6, __menuItem7);
            await MenuContainer.AddRange(logo, Items, __light1);
            await this.Add(MenuContainer);
        }

        public Stack MenuContainer = new Stack();

        public Stack Items = new Stack();

        public Row Theme = new Row();

        public Bold ThemeText = new Bold();

        public ImageView ThemeDark = new ImageView();

        public ImageView ThemeLight = new ImageView();

        public Row PlaySound = new Row();

        public Bold PronounceText = new Bold();

        public Button PlaySound_Off = new Button();

        public Button PlaySound_On = new Button();
    }
}
#pragma warning restore
