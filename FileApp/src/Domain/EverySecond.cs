/*
 * Runs a one-second timer while the app is in the foreground. Each tick adds a second to today's
 * learning time when it counts, then raises Tick.
 */
namespace Domain
{
    using Zebble;

    internal static class EverySecond
    {
        static System.Threading.Timer Timer;
        public static event System.Action Tick;

        public static void Register()
        {
            Start();
            Device.App.CameToForeground += Start;
            Device.App.WentIntoBackground += Stop;
            // Must come after Start, because Start calls Stop, which subscribes Register again.
            Device.App.CameToForeground -= Register;
        }

        private static void Start()
        {
            Stop();
            // Fires at once, then every 1000 ms; the callbacks run on thread pool threads.
            Timer = new System.Threading.Timer(OnTick, null, 0, 1000);
        }

        static void OnTick(object state)
        {
            if (DailyPointsWatch.Counts())
                UserSession.Current.DailySeconds.Today++;

            Tick?.Invoke();
        }

        static void Stop()
        {
            Device.App.CameToForeground -= Start;
            Device.App.WentIntoBackground -= Stop;

            // Coming back to the foreground then runs Register, which restarts the timer and
            // restores these handlers.
            Device.App.CameToForeground += Register;
            Timer?.Dispose();
            Timer = null;
        }
    }
}
