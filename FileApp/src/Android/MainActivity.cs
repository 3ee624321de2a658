/*
 * Runs the app's launcher activity, which also opens https links under the /app path of one host.
 * On its first creation it shows a splash screen, starts the Zebble UI in the main layout, sets up
 * local notifications and Google services, waits for the splash to finish and opens the loading
 * page. On any later creation in the same process it only moves the running Zebble UI into the new
 * activity. The static Launching source is completed when OnCreate succeeds, and notification taps
 * wait on it.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Domain;
using Zebble;
using Zebble.AndroidOS;
using Zebble.Device;
using Olive;
using System;
using System.Threading.Tasks;
using VM.Pages;

namespace Android
{
    /// <summary>
    /// Declaring orientation and screen-size changes means Android passes rotation to the activity
    /// instead of recreating it.
    /// </summary>
    [Activity(
        Label = "SolveRio",
        MainLauncher = true,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
        WindowSoftInputMode = SoftInput.AdjustResize,
        Exported = true,
        ScreenOrientation = ScreenOrientation.Portrait)]
    [IntentFilter(new[] { Intent.ActionView },
        Categories = new[] { Intent.CategoryBrowsable, Intent.CategoryDefault },
        DataScheme = "https",
        DataHosts = new[] { "www.vocabulary-trainer.example" },
        DataPathPrefix = "/app",
        AutoVerify = true)]
    class MainActivity : BaseActivity
    {
        // Static, so it outlives the activity instance and a recreated activity takes the switch
        // path instead of starting again.
        static bool AlreadyCreated;

        // Awaited by OnNotificationClicked, so a tap that launched the app is handled only after
        // startup has finished.
        public static TaskCompletionSource<bool> Launching = new TaskCompletionSource<bool>();

        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            try
            {
                Zebble.Device.Media.RegisterLaunchers();

                SetContentView(Resource.Layout.activity_main);

                if (AlreadyCreated) await Setup.SwitchActivity(FindViewById<FrameLayout>(Resource.Id.MainLayout), this);
                else
                {
                    AlreadyCreated = true;
                    var splash = new UI.StartUp();
                    // Published before Run so the code below can find the splash and await its
                    // RunCompleted task.
                    StartUp.Current = splash;
                    await splash.Run();
                    await Setup.Start(FindViewById<FrameLayout>(Resource.Id.MainLayout), this);
                    InitLocalNotification();
                    Zebble.Google.Initialize();

                    try
                    {
                        // If StartUp.Current was cleared during setup, it waits 500 ms and, if it
                        // is still null, runs a fresh splash so there is a RunCompleted task to
                        // await.
                        if (StartUp.Current == null)
                        {
                            await Task.Delay(500);
                            if (StartUp.Current == null)
                            {
                                var splash2 = new UI.StartUp();
                                StartUp.Current = splash2;
                                await splash2.Run();
                            }
                        }
                        await (StartUp.Current as UI.StartUp).RunCompleted.Task;
                        await Loading.Launch();
                    }
                    catch (Exception ex)
                    {
                        Log.For(this).Error(ex);
                        await Zebble.Device.OS.NativeAlert("Oops! An error has encountered when creating the splash screen. Technical info:", ex.ToFullMessage());
                        // After the alert, the error is rethrown past the TrySetResult call below.
                        throw;
                    }
                }

                // TrySetResult does not throw when the source is already completed, as it is on a
                // second creation.
                Launching.TrySetResult(true);
            }
            catch
            {

            }
        }

        // Failures are only logged, so notification setup problems do not stop startup.
        void InitLocalNotification()
        {
            try
            {
                LocalNotification.Initialize(
                     title: "SolveRio Vocabulary",
                     description: "Reminders to practice your English.",
                     smallIconResource: Resource.Drawable.transparent,
                     largeIconResource: Resource.Mipmap.ic_launcher_round,
                     color: Zebble.Color.Unspecified, showInForeground: true,
                     importance: NotificationImportance.Default,
                     onTap: OnNotificationClicked);

                LocalNotification.RemoveBadgeCount();
            }
            catch (Exception ex)
            {
                Log.For(this).Error(ex, "Failed to initiate local notification.");
            }
        }

        [Preserve]
        static async void OnNotificationClicked(LocalNotification.Notification notification)
        {
            try
            {
                // Waits for the first OnCreate to finish before routing the tap.
                await Launching.Task;
                await UI.StartUp.OnNotificationTapped(notification);
            }
            catch { }

        }
    }
}
