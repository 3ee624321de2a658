/*
 * Launch activity that runs the app's startup sequence once per process and then opens
 * MainActivity. A static flag decides whether OnCreate runs startup or only logs. OnResume logs an
 * IllegalArgumentException from the base class instead of letting it escape.
 */
#pragma warning disable 1591 // ignore XML doc warnings
namespace Android
{
    using System;
    using global::Android.App;
    using global::Android.Content;
    using global::Android.OS;
    using global::Android.Runtime;
    using global::Android.Views;
    using global::Android.Widget;
    using Olive;
    using SolveRio.Abstractions;

    [Activity(Label = "SolveRio", NoHistory = true, Theme = "@style/Theme.SolveRio.Splash", Exported = true)]
    class SplashScreen : Activity
    {
        /// <summary>
        /// Static, so it outlives each activity instance and stays set for the life of the process.
        /// </summary>
        static bool AlreadyCreated;
        [Preserve]
        public SplashScreen(IntPtr reference, JniHandleOwnership ownership) : base(reference, ownership) { }
        [Preserve]
        public SplashScreen() { }
        [Preserve]
        protected override async void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            try
            {
                if (!AlreadyCreated)
                {
                    // Set before the await, so a second OnCreate that arrives while Run is still
                    // pending takes the logging branch instead of starting up again.
                    AlreadyCreated = true;
                    Zebble.StartUp.Current = new UI.StartUp();
                    await Zebble.StartUp.Current.Run();
                }
                else Domain.DebugLogger.Log("SplashScreen.OnCreate");
                // On the first launch this runs only after Run completes; on later launches it
                // runs at once. If anything in this block throws, the empty catch drops it and
                // MainActivity is not opened.
                StartActivity(typeof(MainActivity));
            }
            catch { }
        }

        protected override void OnResume()
        {
            try
            {
                base.OnResume();
            }
            catch (global::Java.Lang.IllegalArgumentException ex)
            {
                Olive.Log.For(this).Error(ex);
            }
        }
    }
}
