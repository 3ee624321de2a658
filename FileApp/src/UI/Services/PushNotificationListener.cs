/*
 * Connects device push-notification events to the server. Initialize attaches the registered and
 * unregistered handlers, so it needs to run before Register for a new token to reach the server. A
 * new token is posted along with the user id, installation token and platform. Unregistering and
 * logging out each post the installation token to their own URL. Server failures are only logged,
 * and errors from the device registration call are ignored.
 */
using SolveRio;
namespace UI.Services
{
    using System.Threading.Tasks;
    using Domain;
    using Microsoft.Extensions.Logging;
    using Olive;
    using Zebble;

    class PushNotificationListener
    {
        internal static void Initialize()
        {
            Device.PushNotification.Registered.Handle(OnRegistered);
            Device.PushNotification.UnRegistered.Handle(OnUnRegistered);
        }

        static ILogger Log => Olive.Log.For<PushNotificationListener>();

        internal static Task Register() => Device.PushNotification.Register(OnError.Ignore);

        static async Task OnRegistered(string registrationToken)
        {
            var result = await BaseApi.Post(UrlDiscovery.GetAuthPushNotificationRegisterUrl(),
                new
                {
                    userID = UserSession.Current.UserId,
                    InstallationToken = UIRuntime.GetInstallationToken(),
                    RegistrationToken = registrationToken,
                    Platform = Device.OS.Platform,
                    Enabled = true
                });

            // A failed post is only logged; nothing retries it.
            if (!result) Log.Error("The server failed to register the push notification token.");
        }

        static async Task OnUnRegistered()
        {
            var result = await BaseApi.Post(UrlDiscovery.GetAuthPushNotificationUnregisterUrl(UIRuntime.GetInstallationToken()));

            if (!result)
                Log.Error("The server failed to un-register this device from receiving push notifications.");
        }

        public static async Task Logout()
        {
            var result = await BaseApi.Post(UrlDiscovery.GetAuthPushNotificationLogOutUrl(UIRuntime.GetInstallationToken()));

            if (!result)
                Log.Error("The server failed to logout this device.");
        }
    }
}
