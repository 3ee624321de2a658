// Stand-in for the Play Install Referrer library: there is no Play Store here, so a connection
// always finishes as "service unavailable".
using Android.Content;

namespace Com.Android.Installreferrer.Api
{
    public interface IInstallReferrerStateListener
    {
        void OnInstallReferrerServiceDisconnected();
        void OnInstallReferrerSetupFinished(int responseCode);
    }

    public class InstallReferrerClient : Java.Lang.Object
    {
        protected InstallReferrerClient() { }

        public static Builder NewBuilder(Context context) => new();

        public bool IsReady => false;

        /// <summary>No install referrer can be read without the Play Store.</summary>
        public ReferrerDetails InstallReferrer => null;

        /// <summary>
        /// This stub calls the listener at once, on the caller's thread, before StartConnection
        /// returns, whereas the library answers asynchronously once it has bound to the Play Store
        /// service.
        /// </summary>
        public void StartConnection(IInstallReferrerStateListener listener) =>
            listener?.OnInstallReferrerSetupFinished(InstallReferrerResponse.ServiceUnavailable);

        public void EndConnection() { }

        public class Builder : Java.Lang.Object
        {
            public InstallReferrerClient Build() => new();
        }

        public static class InstallReferrerResponse
        {
            public const int ServiceDisconnected = -1;
            public const int Ok = 0;
            public const int ServiceUnavailable = 1;
            public const int FeatureNotSupported = 2;
            public const int DeveloperError = 3;
        }
    }

    public class ReferrerDetails : Java.Lang.Object
    {
        public string InstallReferrer { get; init; }
        public long ReferrerClickTimestampSeconds { get; init; }
        public long InstallBeginTimestampSeconds { get; init; }
        public bool GooglePlayInstantParam { get; init; }
        public string InstallVersion { get; init; }
    }
}
