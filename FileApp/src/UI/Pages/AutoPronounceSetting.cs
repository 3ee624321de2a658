/*
 * Settings page for the current user's auto-pronounce flag: pre-render highlights the box whose
 * boolean Data equals the flag, and a tap copies that Data onto the user and saves it.
 */
using Domain;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    public class AutoPronounceSetting : SingleSettingPage
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            IntroTitle.Set("Auto pronounce");
            await descTxt.IgnoredAsync(true);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            foreach (var box in SettingBoxes)
            {
                // Data is boxed, so this cast relies on every option from GetItems carrying a
                // bool.
                var active = (bool)box.Data<Intro.SettingOption>("Setting").Data == User.Current.AutoPronounce;
                await box.SetPseudoCssState("active", active);
            }
        }

        protected override async Task BoxTapped(TouchEventArgs arg)
        {
            await base.BoxTapped(arg);
            // Setting is read only after the base handler has run.
            User.Current.AutoPronounce = (bool)Setting.Data;
            UserFile.SaveInBackground();
        }

        protected override List<Intro.SettingOption> GetItems()
        {
            return new List<Intro.SettingOption>
            {
                new Intro.SettingOption("ON") { Data = true },
                new Intro.SettingOption("OFF") { Data = false }
            };
        }
    }
}
