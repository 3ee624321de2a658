using Android.App;
using Android.Content;
using Android.Net;

namespace Zebble
{
    public static class AppUtility
    {
        public enum AppTypes { TikTok, Instagram, Facebook, Twitter }

        /// <summary>
        /// Opens the app's site, which the phone hands on to the app where it is installed.
        /// </summary>
        public static void Open(AppTypes app) => DoOpen("https://www." + app.ToString().ToLower() + ".com");

        /// <summary>
        /// Opens the URI with a system view intent. Any failure, such as no app handling it, shows
        /// an alert instead of throwing.
        /// </summary>
        public static void DoOpen(string URI)
        {
            try
            {
                var intent = new Intent(Intent.ActionView);
                intent.SetData(Android.Net.Uri.Parse(URI));
                UIRuntime.CurrentActivity.StartActivity(intent);
            }
            catch
            {
                Alert.Show("Application does not exist");
            }
        }
    }
}
