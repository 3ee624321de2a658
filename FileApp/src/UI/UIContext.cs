/*
 * Handles the hardware back button and keeps the light/dark theme in sync with the user's setting,
 * re-running SyncTheme whenever the user's theme changes. The back handler claims the event, then
 * tries in order to close an open context menu, dismiss a guide, close the current pop-up, or
 * route by page type to that page's own exit action. On the home or start page a second press
 * within two seconds leaves the app.
 */
using System;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;
using static Zebble.Mvvm.ViewModel;


namespace UI
{
    partial class UIContext
    {
        static DateTime BackButtonPressedOnHome;

        static UIContext()
        {
            User.ThemeChanged += _ => SyncTheme();
        }

        internal static async Task HandleBackButton(HardwareBackEventArgs args)
        {
            if (args.Cancel) return;

            args.Cancel = true;

            var contextMenu = The<VM.Components.ContextMenu>();
            if (contextMenu.IsOpen)
            {
                contextMenu.Close();
                return;
            }

            // If the guide's dismissal returns false, the press goes no further.
            if (!The<VM.Components.Guide>().TapDismiss(true)) return;

            var current = Nav.CurrentPage;
            if (current is PopUp popUp)
            {
                var popUpView = popUp.GetView();
                if (popUpView is Pages.DefinitionPopUp definitionPopup) await definitionPopup.CloseTapped();
                else if (popUpView is BasePopUp basePopUp)
                {
                    // A fitted pop-up is closed only once its body is enabled, that is after its
                    // opening navigation has completed.
                    if (basePopUp is BaseFittedPopUp baseFittedPopUp && baseFittedPopUp.Body.Enabled) await baseFittedPopUp.TapClose();
                    if (basePopUp is BaseMatchedPopUp baseMatchedPopUp) await baseMatchedPopUp.TapClose();
                }
                else await HidePopUp();
            }
            else if (current is Pages.MyAccount || current is Pages.Practice || current is Pages.ScenariosMap || current is Pages.Challenge || current is Pages.DiscoverSelect)
                await VM.Pages.Home.Launch(PageTransition.Instant);
            else if (current is Pages.Home or Pages.Start) HandleBackButtonPressedOnHome();
            else if (current is Pages.DirectVideoAd)
            {
                if (!The<VM.Pages.DirectVideoAd>().CanContinue || !CanGoBack()) return;
                await Back(PageTransition.Right);
            }
            else if (current is Pages.NewLearn) await The<VM.Pages.NewLearn>().TapDismiss();
            else if (current is Pages.ContextAnswers) await The<VM.Pages.ContextAnswers>().BannerExitTapped();
            else if (current is Pages.ConversationChallenge) await The<VM.Pages.ConversationChallenge>().BannerExitTapped();
            else if (current is Pages.WellDone) await The<VM.Pages.WellDone>().Continue();

            // VIEW
            else if (current is NavBarPage navBarPage) await navBarPage.OnBackTapped();
            else if (CanGoBack()) await Back(PageTransition.Right);
        }

        static async void HandleBackButtonPressedOnHome()
        {
            // Example: a first press at 10:00:00 stores the time and shows a hint; a second at
            // 10:00:01.5 falls within two seconds and opens the home screen, showing a toast
            // instead if that throws.
            if (BackButtonPressedOnHome > DateTime.UtcNow.AddSeconds(-2))
            {
                try { Device.OS.OpenHomeScreen(); }
                catch
                {
                    await Zebble.Dialogs.Current.Toast(text: "Oops. Please use the home button to close.");
                }
            }
            else
            {
                BackButtonPressedOnHome = DateTime.UtcNow;
                await Zebble.Dialogs.Current.Toast(text: "To exit, tap BACK again");
            }
        }

        public static void SyncTheme()
        {
            // Any theme other than "Dark", including when there is no current session, counts as
            // light.
            Session.IsLight.Set(UserSession.Current?.CurrentTheme() != "Dark");

            Device.Screen.StatusBar.IsTransparent = false;
            Device.Screen.StatusBar.HasLightContent = Session.IsLight;

            View.Root.BackgroundColor(SolveRioColors.Background);
        }
    }
}
