/*
 * Settings page for when media pre-loading is on, storing the chosen title (Never, Wifi Only or
 * Always) on the current user. ShouldBuffer turns that stored title into a yes/no answer for
 * callers.
 */
using Domain;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;

namespace UI.Pages
{
    public class PreLoadSetting : SingleSettingPage
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            IntroTitle.Set("Enable pre-loading?");
            // The description stays visible here to explain the extra data use.
            Desc.Set("It makes video and song examples play faster. But more data may be used.");
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            foreach (var box in SettingBoxes)
            {
                // An unset preference counts as Never, the same default ShouldBuffer uses.
                var active = box.Data<Intro.SettingOption>("Setting").Title == User.Current.PreBuffer.Or("Never");
                await box.SetPseudoCssState("active", active);
            }
        }

        protected override async Task BoxTapped(TouchEventArgs arg)
        {
            await base.BoxTapped(arg);
            User.Current.PreBuffer = Setting.Title;
        }

        protected override List<Intro.SettingOption> GetItems()
        {
            return new List<Intro.SettingOption>
            {
                new Intro.SettingOption("Never"),
                new Intro.SettingOption("Wifi Only"),
                new Intro.SettingOption("Always"),
            };
        }

        public static async Task<bool> ShouldBuffer()
        {
            var selected = User.Current.PreBuffer.Or("Never");
            if (selected == "Never") return false;
            if (selected == "Always") return true;
            // Unknown stored values turn buffering off.
            if (selected != "Wifi Only") return false;

            try
            {
                // Under Wifi Only, buffering is allowed only on a Wifi or wired connection; a
                // failing lookup returns false.
                return (await Zebble.Device.Network.GetConnectionTypes()).ContainsAny(DeviceConnectionType.Wifi, DeviceConnectionType.Wired);
            }
            catch { return false; }
        }
    }
}
