/*
 * Static accessors over configuration keys; offline mode defaults to false when its key is absent,
 * and test mode is fixed at false.
 */
using Olive;

namespace Domain
{
    class Configurations
    {
        public static string GetAwsServiceUrl() => Config.Get("Aws.ServiceUrl");

        public static bool IsOfflineMode() => Config.Get("Offline.Mode", false);

        public static bool IsTestMode() => false;

        public static string GetMockEmail() => Config.Get("Mock.Email");

        public static string GetSolveRioDomain() => Config.Get("SolveRioDomain");
        public static string GetGeeksDomain() => Config.Get("GeeksDomain");

        public static string GetMockPin() => Config.Get("Mock.Pin");
    }
}
