/*
 * Settings page for choosing an American or British pronunciation voice. Each tap stores "us" or
 * "gb" on the current user, saves the user file and plays a sample clip in the new voice, and
 * pre-render highlights the box that matches the stored voice.
 */
using Domain;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;

namespace UI.Pages
{
    public class AccentSetting : SingleSettingPage
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            IntroTitle.Set("Accent");
            await descTxt.IgnoredAsync(true);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            foreach (var box in SettingBoxes)
            {
                // An unset voice counts as "gb", so British stays highlighted until a choice is
                // stored.
                var active = box.Data<Intro.SettingOption>("Setting").Id.ToString() == User.Current.Voice.Or("gb");
                await box.SetPseudoCssState("active", active);
            }
        }

        protected override async Task BoxTapped(TouchEventArgs arg)
        {
            await base.BoxTapped(arg);
            await AccentChanged(Setting.Title);
        }

        async Task AccentChanged(string accent)
        {
            // The voice must be saved before the URL is built, because the URL reads it back; any
            // title other than British maps to "us".
            Save(u => u.Voice = accent == "British" ? "gb" : "us");
            var url = $"{SolveRio.ConfiguredEndpoints.Of("media", "https://media.example")}/audio/sample/{User.Current.Voice}-{UserSession.GetGender()}.mp3";
            await Zebble.Device.Audio.DefaultPlayer.Play(url, OnError.Ignore);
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
                new Intro.SettingOption("American") { Id = "us" },
                new Intro.SettingOption("British") { Id =  "gb" },
            };
        }
    }
}
