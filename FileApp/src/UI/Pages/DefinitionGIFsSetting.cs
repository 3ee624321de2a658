/*
 * Settings page that stores whether definition GIFs show Never, on Wifi Only or Always, keeping
 * the chosen option's title as the stored value. The static check below turns that stored title
 * into a yes/no answer for other screens.
 */
using Domain;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;

namespace UI.Pages
{
    public class DefinitionGIFsSetting : SingleSettingPage
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            IntroTitle.Set("Show Definition GIFs?");
            await descTxt.IgnoredAsync(true);
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            foreach (var box in SettingBoxes)
            {
                // An unset preference counts as Always, the same default ShouldShowDefinitionGIF
                // uses.
                var active = box.Data<Intro.SettingOption>("Setting").Title == User.Current.DefinitionGIFS.Or("Always");
                await box.SetPseudoCssState("active", active);
            }
        }

        protected override async Task BoxTapped(TouchEventArgs arg)
        {
            await base.BoxTapped(arg);
            User.Current.DefinitionGIFS = Setting.Title;
            UserFile.SaveInBackground();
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

        public static async Task<bool> ShouldShowDefinitionGIF()
        {
            var selected = User.Current.DefinitionGIFS.Or("Always");
            if (selected == "Never") return false;
            if (selected == "Always") return true;
            // Any stored value other than the three titles yields false.
            if (selected != "Wifi Only") return false;

            try
            {
                // A wired connection counts as well as Wifi, and if the connection lookup throws,
                // the GIF is treated as not allowed.
                return (await Zebble.Device.Network.GetConnectionTypes()).ContainsAny(DeviceConnectionType.Wifi, DeviceConnectionType.Wired);
            }
            catch { return false; }
        }
    }
}
