/*
 * Opens the general chat as a full-screen page unless OfflinePopUp.Launch returns true.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class GeneralChatPage : FullScreen
    {
        public static async Task Launch()
        {
            if (await OfflinePopUp.Launch()) return;

            await Forward<GeneralChatPage>();
        }
    }
}
