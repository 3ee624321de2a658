// Stand-in for Zebble's Android start-up (Zebble.AndroidOS): the base activity of the app and the set-up that
// puts the UI into the activity's layout.
using System.Threading.Tasks;
using Android.Widget;

namespace Zebble.AndroidOS
{
    public class BaseActivity : Android.App.Activity
    {
        protected override void OnResume()
        {
            base.OnResume();
            UIRuntime.CurrentActivity = this;
        }

        /// <summary>The app is no longer seen: the user has left it.</summary>
        protected override void OnStop()
        {
            base.OnStop();
            Device.App.RaiseWentIntoBackground();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            Device.App.RaiseStopping();
        }

        /// <summary>The phone's back key: Zebble's navigation handles it first.</summary>
        public virtual void OnBackPressed() => Thread.UI.Run(() => Nav.OnHardwareBack());
    }

    public static class Setup
    {
        /// <summary>The native layout that holds the UI (View.Root).</summary>
        public static FrameLayout Layout { get; private set; }

        /// <summary>Puts the UI into the layout of the activity when the app starts.</summary>
        public static Task Start(FrameLayout layout, Android.App.Activity activity)
        {
            Layout = layout;
            UIRuntime.CurrentActivity = activity;
            Device.App.RaiseStarted();
            return Task.CompletedTask;
        }

        /// <summary>Moves the UI into the layout of a re-created activity.</summary>
        public static Task SwitchActivity(FrameLayout layout, Android.App.Activity activity)
        {
            Layout = layout;
            UIRuntime.CurrentActivity = activity;
            return Task.CompletedTask;
        }
    }
}
