// Stand-in for Plugin.StoreReview: there is no store here; each review request is recorded.
using System.Threading.Tasks;

namespace Plugin.StoreReview
{
    public static class CrossStoreReview
    {
        public static bool IsSupported => true;

        public static StoreReviewImplementation Current { get; } = new();
    }

    public class StoreReviewImplementation
    {
        /// <summary>How many times the app asked for the in-app review.</summary>
        public int Requests { get; private set; }

        public Task RequestReview(bool testMode = false)
        {
            Requests++;
            return Task.CompletedTask;
        }
    }
}
