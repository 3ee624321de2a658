/*
 * Gives static access to the current user and to platform hooks. Each hook is a replaceable
 * delegate with a default, such as a /tmp cache folder or online and access checks that pass.
 * Current calls Provider on every access, so IsLoaded, Knowledge and DailySeconds reflect whatever
 * user it returns at that moment.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Olive;

namespace Domain
{
    public static class UserSession
    {
        public static Func<User> Provider;

        public static bool GenderToggle;

        public static DirectoryInfo Cache => CacheProvider();
        public static DirectoryInfo LocalState => LocalStateProvider();

        /// <summary>
        /// Flips the shared toggle on each call, so results alternate, starting with 'f' from the
        /// toggle's default of false.
        /// </summary>
        public static string GetGender()
        {
            GenderToggle = !GenderToggle;
            if (!GenderToggle) return "m";

            return "f";
        }

        public static bool IsLoaded => Current != null;

        public static User Current => Provider?.Invoke();

        public static bool IsRegistered() => IsLoaded && Current.Email.HasValue();

        public static Action SaveUserFile = () => { };

        public static Func<bool> HasPro = () => true;

        public static Func<RestrictedSection, bool> HasAccess = _ => true;

        public static UserKnowledge Knowledge => Current.Knowledge;

        public static DailyPoints DailySeconds => Current.DailySeconds;
        public static Func<DirectoryInfo> CacheProvider = () => new DirectoryInfo("/tmp").GetOrCreateSubDirectory("Cache");

        /// <summary>
        /// Copies the CacheProvider delegate when the type is initialised, so replacing
        /// CacheProvider later does not change LocalStateProvider.
        /// </summary>
        public static Func<DirectoryInfo> LocalStateProvider = CacheProvider;

        public static Func<Task<bool>> IsOffline = () => Task.FromResult(false);
        public static Action<Func<Task>> RunOnNewThread = x => Task.Factory.StartNew(x, TaskCreationOptions.LongRunning);

        public static Func<Uri, Task<byte[]>> Download = u => u.DownloadData();

        public static Func<bool> IsOnNoBlurPage = () => true;
        public static Func<Task> RescheduleRemindres = () => Task.FromResult(false);
        public static Action<string> RequestTranslation = (string english) => { };

        public static readonly Bindable<bool> Online = new Bindable<bool>(true);

        /// <summary>
        /// Reads a cached file named after the URL, with unsafe characters replaced by '-', when it
        /// exists; otherwise it downloads the data without saving it to the cache.
        /// </summary>
        public static Func<Uri, Task<byte[]>> FromCacheOrDownload = url =>
        {
            var file = Cache.GetFile(url.ToString().ToSafeFileName(replacementChar: '-'));
            return file.Exists() ? file.ReadAllBytesAsync() : Download(url);
        };
    }
}
