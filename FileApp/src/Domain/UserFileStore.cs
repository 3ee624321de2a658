using Newtonsoft.Json;
using Olive;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    /// <summary>
    /// Keeps the current user's file on the device, loads it at start-up and uploads it to the
    /// back-end (a UserFileQueueMessage). While the app runs, new progress is uploaded every minute,
    /// and it is saved when the user leaves the app.
    /// </summary>
    static class UserFileStore
    {
        static readonly object SyncLock = new();
        static readonly SemaphoreSlim UploadLock = new(1);
        static string LastSavedText;
        static bool IsKeepingUploaded;

        static FileInfo File => Device.IO.File("User-file-v1.json");
        static FileInfo TempFile => Device.IO.File("User-file-temp.json");

        /// <summary>
        /// Files of the older name that earlier versions left in the app's folders.
        /// </summary>
        static FileInfo[] GetOlderVersions()
        {
            try { return Device.IO.Root.GetFiles("user_file_v1.json", SearchOption.AllDirectories); }
            catch { return new FileInfo[0]; }
        }

        /// <summary>
        /// Loads the user from the file, else from the file of an interrupted save, else from a recent
        /// older version, else starts a new user. Then keeps the upload going, and saves when the user
        /// leaves the app. The user's words are looked up in Words, so this waits for Words to be initialized.
        /// </summary>
        public static async Task Initialize()
        {
            await Words.Initialization;

            if (!await TryLoad(File) && !await TryLoad(TempFile))
            {
                var older = GetOlderVersions().Where(x => x.LastWriteTimeUtc > DateTime.UtcNow.AddDays(-10)).WithMax(x => x.LastWriteTimeUtc);
                if (older is null || !await TryLoad(older)) InitializeNew();
            }

            if (IsKeepingUploaded) return;
            IsKeepingUploaded = true;
            UserSession.RunOnNewThread(KeepUploading);
            Device.App.WentIntoBackground += () => Save();
        }

        static Task<bool> TryLoad(FileInfo file)
        {
            if (!file.Exists()) return Task.FromResult(false);

            try
            {
                string text;
                lock (SyncLock) text = file.ReadAllText();
                Session.Load(UserFile.Parse(text));
                LastSavedText = text;
                return Task.FromResult(true);
            }
            catch (Exception ex)
            {
                Log.For(typeof(UserFileStore)).Error(ex);
                return Task.FromResult(false);
            }
        }

        /// <summary>
        /// Starts a new, unregistered user with a new id.
        /// </summary>
        public static void InitializeNew() => Session.Load(new UserFile { UserId = Guid.NewGuid().ToString() });

        /// <summary>
        /// Writes the current user to the file, unless nothing changed since the last save and the save
        /// is not forced. The text goes to a temporary file first, so a save cut short leaves the old
        /// file whole.
        /// </summary>
        public static Task Save(bool forceSave = false)
        {
            var user = UserSession.Current;
            if (user is null) return Task.CompletedTask;

            lock (SyncLock)
            {
                if (!forceSave && JsonConvert.SerializeObject(new UserFile(user)) == LastSavedText) return Task.CompletedTask;

                user.LastSaved = DateTime.UtcNow.Ticks;
                var text = JsonConvert.SerializeObject(new UserFile(user));
                TempFile.WriteAllText(text);
                if (File.Exists()) File.Delete();
                TempFile.MoveTo(File.FullName);
                LastSavedText = text;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Saves and uploads the user's file. With once, a file already uploaded since its last change
        /// is not uploaded again. False when the upload failed.
        /// </summary>
        public static async Task<bool> Upload(bool once = false)
        {
            var user = UserSession.Current;
            if (user is null) return false;

            await UploadLock.WaitAsync();
            try
            {
                if (once && user.LastUploaded >= user.LastSaved && LastSavedText == JsonConvert.SerializeObject(new UserFile(user))) return true;

                await Save();
                await new UserFileQueueMessage(user.UserId, new UserFile(user).ToBase64()).Send();
                user.LastUploaded = DateTime.UtcNow.Ticks;
                await Save(forceSave: true);
                return true;
            }
            catch (Exception ex)
            {
                Log.For(typeof(UserFileStore)).Warning("Failed to upload progress to server: " + ex.Message);
                return false;
            }
            finally { UploadLock.Release(); }
        }

        static async Task KeepUploading()
        {
            while (true)
            {
                await Task.Delay(1.Minutes());
                try { await Upload(once: true); }
                catch (Exception ex) { Log.For(typeof(UserFileStore)).Warning(ex.Message); }
            }
        }

        /// <summary>
        /// Removes the user's file from the device.
        /// </summary>
        public static Task Delete()
        {
            lock (SyncLock)
            {
                if (File.Exists()) File.Delete();
                if (TempFile.Exists()) TempFile.Delete();
                LastSavedText = null;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Removes the user's file and the files of older versions.
        /// </summary>
        public static async Task DeleteAll()
        {
            await Delete();
            await TryDeleteOlderVersions();
        }

        public static Task TryDeleteOlderVersions()
        {
            foreach (var file in GetOlderVersions())
            {
                try { file.Delete(); }
                catch (Exception ex) { Log.For(typeof(UserFileStore)).Warning(ex.Message); }
            }

            return Task.CompletedTask;
        }
    }
}
