// Stand-in for .NET for Android's Android.App: Application, Activity, their manifest attributes,
// and what the system does to start and close them (Instrumentation).
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    public class Application : Context
    {
        internal static Application Current;
        readonly List<IActivityLifecycleCallbacks> Callbacks = new();

        public Application() => Current = this;

        public Application(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) => Current = this;

        public virtual void OnCreate() { }

        public virtual void OnTerminate() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (Callbacks) Callbacks.Add(callback);
        }

        public void UnregisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback)
        {
            lock (Callbacks) Callbacks.Remove(callback);
        }

        internal static void Dispatch(Action<IActivityLifecycleCallbacks> action)
        {
            if (Current is null) return;
            IActivityLifecycleCallbacks[] callbacks;
            lock (Current.Callbacks) callbacks = Current.Callbacks.ToArray();
            foreach (var callback in callbacks) action(callback);
        }

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityStarted(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityStopped(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityDestroyed(Activity activity);
        }
    }

    public class Activity : Context
    {
        View ContentView;

        public Activity() { }

        public Activity(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

        protected virtual void OnCreate(Bundle savedInstanceState) => Application.Dispatch(x => x.OnActivityCreated(this, savedInstanceState));

        protected virtual void OnStart() => Application.Dispatch(x => x.OnActivityStarted(this));

        protected virtual void OnResume() => Application.Dispatch(x => x.OnActivityResumed(this));

        protected virtual void OnPause() => Application.Dispatch(x => x.OnActivityPaused(this));

        protected virtual void OnStop() => Application.Dispatch(x => x.OnActivityStopped(this));

        protected virtual void OnDestroy() => Application.Dispatch(x => x.OnActivityDestroyed(this));

        /// <summary>Inflates the layout: activity_main is the FrameLayout MainLayout.</summary>
        public void SetContentView(int layoutResID)
        {
            // This stub inflates only activity_main, as a FrameLayout with the MainLayout id, and
            // throws ArgumentException for any other layout id, unlike Android, which inflates
            // whatever layout resource the id names.
            if (layoutResID != _Microsoft.Android.Resource.Designer.ResourceConstant.Layout.activity_main)
                throw new ArgumentException($"No layout 0x{layoutResID:x8}.");
            ContentView = new Widget.FrameLayout(this) { Id = _Microsoft.Android.Resource.Designer.ResourceConstant.Id.MainLayout };
        }

        public T FindViewById<T>(int id) where T : View => (ContentView as ViewGroup)?.FindById(id) as T;

        internal void Create(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        internal void Start() => OnStart();

        internal void Resume() => OnResume();

        internal void Pause() => OnPause();

        internal void Stop() => OnStop();

        internal void Destroy() => OnDestroy();
    }

    /// <summary>What Android does to start an activity (create it, then OnCreate, OnStart and OnResume) and to close it.</summary>
    public static class Instrumentation
    {
        /// <summary>
        /// This stub builds the activity by reflection, allowing a non-public parameterless
        /// constructor, and runs OnCreate, OnStart and OnResume back to back within this call,
        /// whereas on Android the system creates the activity from an intent and drives those steps
        /// itself.
        /// </summary>
        public static Activity Launch(Type activityType, Bundle savedInstanceState = null)
        {
            var activity = (Activity)Activator.CreateInstance(activityType, nonPublic: true);
            activity.Create(savedInstanceState);
            activity.Start();
            activity.Resume();
            return activity;
        }

        /// <summary>What Android does when the user leaves the app and it is ended: OnPause, OnStop, then OnDestroy.</summary>
        public static void Close(Activity activity)
        {
            activity.Pause();
            activity.Stop();
            activity.Destroy();
        }
    }

    public enum NotificationImportance { Unspecified = -1000, None = 0, Min = 1, Low = 2, Default = 3, High = 4, Max = 5 }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool ResizeableActivity { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public bool Exported { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) => Actions = actions;

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string[] DataHosts { get; set; }
        public string DataPathPrefix { get; set; }
        public bool AutoVerify { get; set; }
    }
}
