// Stand-in for MAUI Essentials' Microsoft.Maui.ApplicationModel: Platform.Init and the clipboard
// (kept in memory).
using System.Threading.Tasks;

namespace Microsoft.Maui.ApplicationModel
{
    public static class Platform
    {
        public static global::Android.App.Application Application { get; private set; }

        public static void Init(global::Android.App.Application application) => Application = application;
    }
}

namespace Microsoft.Maui.ApplicationModel.DataTransfer
{
    public static class Clipboard
    {
        /// <summary>The text last copied.</summary>
        public static string Text { get; private set; }

        public static Task SetTextAsync(string text)
        {
            Text = text;
            return Task.CompletedTask;
        }
    }
}
