/*
 * Settings page for showing words in proper, lower or upper case. Each option's Id is stored in
 * the user's Casing, the UI is refreshed to apply it, and the user file is saved.
 */
using Domain;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    public class WordCasingSetting : SingleSettingPage
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            IntroTitle.Set("Word casing");
            await descTxt.IgnoredAsync(true);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            foreach (var box in SettingBoxes)
            {
                // An unset Casing falls back to empty, which matches the Proper case option, whose
                // Id is also empty.
                var active = box.Data<Intro.SettingOption>("Setting").Id.ToString() == User.Current.Casing.Or("");
                await box.SetPseudoCssState("active", active);
            }
        }

        protected override async Task BoxTapped(TouchEventArgs arg)
        {
            await base.BoxTapped(arg);
            // The Id is stored rather than the Title, so the displayed labels can differ from the
            // saved values.
            User.Current.Casing = Setting.Id.ToString();
            await UIContext.RefreshUI();
            UserFile.SaveInBackground();
        }

        protected override List<Intro.SettingOption> GetItems()
        {
            return new List<Intro.SettingOption>
            {
                new Intro.SettingOption("Proper case"){Id=""},
                new Intro.SettingOption("lower case"){Id="lower"},
                new Intro.SettingOption("UPPER CASE"){Id="UPPER"},
            };
        }
    }
}
