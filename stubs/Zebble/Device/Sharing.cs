// Stand-in for Zebble's Device.Sharing: records what the app asked to share.
using System.IO;
using System.Threading.Tasks;

namespace Zebble.Device
{
    public abstract class Sharing
    {
        /// <summary>
        /// Shows no share sheet; the subject is left out of the record.
        /// </summary>
        public static Task Share(string text, string subject = null, string url = null, FileInfo imageFile = null,
            string link = null, FileInfo image = null, OnError onError = OnError.Toast) =>
            Requests.Record(string.Join(" ", "Share", text, url ?? link, (imageFile ?? image)?.Name).TrimEnd());

        public static class Email
        {
            public static Task Share(string subject, string body, string to = null) => Requests.Record("Email " + subject + " " + body);
        }

        public static class Instagram
        {
            public static Task ShareFile(string path, string text) => Requests.Record("Instagram " + path + " " + text);
        }
    }
}
