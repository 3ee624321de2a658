/*
 * Settings page for choosing Automatic, Light or Dark. A tap stores the title in DarkMode and
 * saves it, and only when the effective darkness changes does it fade the page out, refresh the UI
 * and fade back in under a waiting overlay.
 */
using Domain;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    public class ThemeSetting : SingleSettingPage
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            IntroTitle.Set("Select a theme");
            await descTxt.IgnoredAsync(true);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            foreach (var box in SettingBoxes)
            {
                var active = box.Data<Intro.SettingOption>("Setting").Title == User.Current.CurrentTheme();
                await box.SetPseudoCssState("active", active);
            }
        }

        protected override async Task BoxTapped(TouchEventArgs arg)
        {
            await base.BoxTapped(arg);

            // This is read before DarkMode changes so the comparison below sees the old value
            // against the new one; switching between two options that resolve to the same darkness
            // skips the refresh.
            var wasDark = UIContext.IsDark();

            User.Current.DarkMode = Setting.Title;
            UserFile.SaveInBackground();

            if (wasDark != UIContext.IsDark())
            {
                await Waiting.Show(true);

                await this.Wrapper.Animate(300.Milliseconds(), AnimationEasing.Linear, x => x.Opacity = 0);

                // The refresh runs while the page is fully transparent, which hides the restyle.
                await UIContext.RefreshUI();

                await this.Wrapper.Animate(300.Milliseconds(), AnimationEasing.Linear, x => x.Opacity = 1);

                await Waiting.Hide();
            }
        }

        protected override List<Intro.SettingOption> GetItems()
        {
            return new List<Intro.SettingOption>
            {
                new Intro.SettingOption("Automatic"),
                new Intro.SettingOption("Light"),
                new Intro.SettingOption("Dark"),
            };
        }
    }
}
