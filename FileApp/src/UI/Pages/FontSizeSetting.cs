/*
 * Settings page that switches between normal and large text. Each box's boolean Data is compared
 * with the user's LargeText flag for highlighting, and a tap stores the flag, saves the user file
 * and refreshes the UI so the new size takes effect.
 */
using Domain;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    public class FontSizeSetting : SingleSettingPage
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            IntroTitle.Set("Font Size");
            await descTxt.IgnoredAsync(true);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            foreach (var box in SettingBoxes)
            {
                var active = (bool)box.Data<Intro.SettingOption>("Setting").Data == User.Current.LargeText;
                await box.SetPseudoCssState("active", active);
            }
        }

        protected override async Task BoxTapped(TouchEventArgs arg)
        {
            await base.BoxTapped(arg);
            await FontSizeChanged(Setting.Title);
        }

        Task FontSizeChanged(string size)
        {
            // Only the title "Large" sets LargeText; every other title clears it.
            Save(u => u.LargeText = size == "Large");
            // The refresh comes after saving so that redrawn views read the updated flag.
            return UIContext.RefreshUI();
        }

        void Save(System.Action<User> change)
        {
            change(User.Current);
            UserFile.SaveInBackground();
        }

        protected override List<Intro.SettingOption> GetItems()
        {
            return new List<Intro.SettingOption>
            {
                new Intro.SettingOption("Normal") { Data = false },
                new Intro.SettingOption("Large") { Data = true },
            };
        }
    }
}
