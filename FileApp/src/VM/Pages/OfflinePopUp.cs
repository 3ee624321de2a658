/*
 * Warns the user when there is no network. A check repeats every 90 seconds and shows a toast,
 * while Launch shows a full popup instead. Initialize hooks the app's foreground and background
 * events, which set a static flag that keeps toasts from appearing while the app is in the
 * background.
 */
using Domain;
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using static Zebble.PageTransition;

namespace VM.Pages
{
    class OfflinePopUp : PopUpScreen<OfflinePopUp>
    {
        static bool Stop;

        public static void Initialize()
        {
            Device.App.CameToForeground += OnStart;
            Device.App.WentIntoBackground += OnStop;
            Session.KeepRunning(90.Seconds(), Toast);

            void OnStop() => Stop = true;
            void OnStart() => Stop = false;
        }

        public static async Task<bool> Toast()
        {
            // Returns true only when a toast was shown.
            if (await Session.IsOnline() || Stop) return false;

            Dialogs.Toast("It seems you're currently offline.\nCheck your internet connection");
            return true;
        }

        public static async Task<bool> Launch()
        {
            if (await Session.IsOnline()) return false;
            await ShowPopUp<OfflinePopUp>(Fade);
            return true;
        }

        public Task TapClose() => HidePopUp();

        public async Task OpenNetworkSettings()
        {
            await Device.OS.OpenSettings("Network");
            await TapClose();
        }
    }
}
