/*
 * Sets up the app process before any activity runs. It turns on Crashlytics, starts the Zebble
 * runtime with a logger that sends each error's exception to Crashlytics, and initializes the
 * platform helpers. It then registers itself for activity lifecycle callbacks, so
 * UIRuntime.CurrentActivity follows whichever activity was last created, started or resumed.
 */
using System;
using Android.App;
using Android.OS;
using Android.Runtime;
using Firebase.Analytics;
using Firebase.Crashlytics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Zebble;

namespace Android
{
    [Application(ResizeableActivity = false)]
    class MainApplication : Application, Application.IActivityLifecycleCallbacks
    {
        /// <summary>
        /// The handle and ownership constructor lets the Android runtime create this managed object
        /// from its Java peer.
        /// </summary>
        public MainApplication(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        public override void OnCreate()
        {
            base.OnCreate();

            // Errors from Crashlytics are swallowed so they cannot stop app startup.
            try
            {
                FirebaseCrashlytics.Instance?.SetCrashlyticsCollectionEnabled(Java.Lang.Boolean.True);
            }
            catch { }

            Zebble.UIRuntime.Initialize<MainApplication>("SolveRio", builder =>
            {
                builder.ConfigureServices(x =>
                {
                    x.AddOptions<ZebbleLoggerOptions>().Configure(opt =>
                    {
                        // Runs for each error the Zebble logger records and passes the rendered
                        // exception to Crashlytics.
                        opt.OnError = log => FirebaseCrashlytics.Instance?.RecordException(log.Exception.Render());
                    });
                });
            });

            Platform.Init(this);
            RegisterActivityLifecycleCallbacks(this);
        }

        public override void OnTerminate()
        {
            base.OnTerminate();
            UnregisterActivityLifecycleCallbacks(this);
        }

        public void OnActivityCreated(Activity activity, Bundle savedInstanceState) => Zebble.UIRuntime.CurrentActivity = activity;

        public void OnActivityPaused(Activity activity) { }

        public void OnActivityResumed(Activity activity) => Zebble.UIRuntime.CurrentActivity = activity;

        public void OnActivitySaveInstanceState(Activity activity, Bundle outState) { }

        public void OnActivityStarted(Activity activity)
        {
            Zebble.UIRuntime.CurrentActivity = activity;

            try
            {
				// Analytics collection is switched on each time an activity starts, and any error
				// is ignored.
				FirebaseAnalytics.GetInstance(activity)?.SetAnalyticsCollectionEnabled(true);
			}
			catch { }
        }

        public void OnActivityStopped(Activity activity) { }

        public void OnActivityDestroyed(Activity activity) { }
    }
}
