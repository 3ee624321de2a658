/*
 * Saves the current user as a JSON snapshot on the device and uploads it to the server. Save
 * builds a UserFile from User.Current, whose string fields carry serialized collections, and
 * DoSave writes it through a temp file under SyncLock, skipping unchanged text. SaveInBackground
 * merges bursts of requests into one delayed save, and a loop started by Initialize uploads every
 * minute when enough has changed. At startup LoadOrCreate tries the main file, the temp file, then
 * a recent older file, and finally creates a new user; ExtractUser rebuilds a User from a
 * snapshot.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Authentication;
using Newtonsoft.Json;
using UI;
using UI.Pages;
using Zebble;
using Zebble.CloudMessaging;
using Zebble.Device;
using Zebble.IO;
using Zebble.Services;

namespace Domain
{
	public class UserFile : UserInfo
	{
		/// <summary>
		/// Guards every read, write, move and delete of the user files in this class.
		/// </summary>
		private static readonly object SyncLock = new object();
		/// <summary>
		/// Text of the last write; identical text skips the disk write entirely.
		/// </summary>
		private static string LastSavedText;
		/// <summary>
		/// Blocks overlapping uploads; DoUpload clears it in finally.
		/// </summary>
		private static bool IsUploading;
		/// <summary>
		/// Time before which further background save requests are ignored.
		/// </summary>
		private static DateTime ScheduledBackgroundSave;

		public string NativeLanguageCode;
		public string UnknownWordIds;
		public string KnownWordIds;
		public string Learnings;
		public string ImageSelections;
		public string DailySeconds;

		/// <summary>
		/// Used by JSON deserialization and by InitializeNew.
		/// </summary>
		public UserFile() : base(null) { }

		public UserFile(User user) : base(user)
		{
			NativeLanguageCode = user.NativeLanguage?.ShortCode;
			Learnings = user.Learnings.Serialize();
			KnownWordIds = user.Known.ToString();
			UnknownWordIds = user.Unknown.ToString();
			ImageSelections = user.ImageSelections.ToString();
			DailySeconds = user.DailySeconds.ToString();
		}

		public static FileInfo File => Device.IO.File("User-file-v1.json");
		static FileInfo TempFile => Device.IO.File("User-file-temp.json");
		/// <summary>
		/// Searches every directory two levels above the root for that file name, excluding the
		/// current file; test mode or any IO error yields an empty array.
		/// </summary>
		public static FileInfo[] GetOlderVersions()
		{
			if (UIContext.IsTestMode()) return new FileInfo[0];

			try
			{
				return Device.IO.Root.Parent.Parent
				   .GetFiles("user_file_v1.json", SearchOption.AllDirectories)
				   .Except(x => x.FullName == File.FullName).ToArray();
			}
			catch
			{
				return new FileInfo[0];
			}
		}

		public static async Task Initialize()
		{
			// Started before loading; the loop waits for Words.Initialization and for User.Current
			// to be set.
			Thread.Pool.RunOnNewThread(KeepUploading);

			await LoadOrCreate();

			if (User.Current.InstallAttribution.LacksValue()) User.FindInstallAttribution();

			CommonKnowledge.Words.Do(x => UserKnowledge.AddToKnew(x, changeUpdated: false));
		}

		private static async Task LoadOrCreate()
		{
			if (File.Exists())
			{
				try { await Load(File); return; }
				catch (Exception ex) { Device.Log.Error(ex); }
			}

			if (TempFile.Exists())
			{
				try { await Load(TempFile); return; }
				catch (Exception ex) { Device.Log.Error(ex); }
			}

			// Each failed source is logged and falls through to the next. Example: a newest older
			// file written 12 days ago is ignored, one written 3 days ago is loaded.
			var olderVersion = GetOlderVersions().WithMax(x => x.LastWriteTimeUtc);
			if (olderVersion != null)
				if (olderVersion.LastWriteTimeUtc > LocalTime.UtcNow.Subtract(10.Days()))
				{
					try { await Load(olderVersion); return; }
					catch (Exception ex) { Device.Log.Error(ex); }
				}

			await InitializeNew();
		}

		static async Task LoadLatestVersion(string userId, string ticket)
		{
			try
			{
				var userSession = await BaseApi.Post<UserSession>("api/v2/auth/latest-user-session/" + userId + "/" + ticket, null);
				if (userSession == null) throw new Exception();

				await userSession.Save();
			}
			catch
			{
				// Any failure, including a null session, only shows a toast.
				Alert.Toast("Sorry, there was a problem.").RunInParallel();
			}
		}

		public static async Task<User> LoadUserFromFile(FileInfo file)
		{
			string text;
			lock (SyncLock) text = file.ReadAllText();
			return await JsonConvert.DeserializeObject<UserFile>(text).ExtractUser();
		}

		static async Task KeepUploading()
		{
			await Words.Initialization;

			while (true)
			{
				await Task.Delay(1.Minutes());

				if (!Authentication.IsInProcess && User.Current != null)
					await Upload(automatic: true);
			}
		}

		public async Task<User> ExtractUser()
		{
			await Words.Initialization;
			var result = new User(this, KnownWordIds, UnknownWordIds, LearningCollection.Parse(Learnings));

			result.NativeLanguage = Language.All?.FirstOrDefault(x => x.ShortCode == NativeLanguageCode);
			result.ImageSelections = SelectedImages.Parse(ImageSelections);
			return result;
		}

		public static async Task Load(FileInfo file)
		{
			string text;
			// Reading under the lock keeps it from seeing the gap between delete and move in
			// DoSave.
			lock (SyncLock) text = file.ReadAllText();

			User.Current = await JsonConvert.DeserializeObject<UserFile>(text).ExtractUser();
			if (User.Current.IsExperienced()) Guide.DismissAll = true;
		}

		static async Task InitializeNew()
		{
			// Only a fresh id is set; the other fields stay null for ExtractUser.
			var x = new UserFile { UserId = NewIdHunter.ForUsers.NewId().ToString() };
			User.Current = await x.ExtractUser();
		}

		public static void Delete()
		{
			lock (SyncLock)
			{
				if (File.Exists()) File.Delete();
				if (TempFile.Exists()) TempFile.Delete();
			}
		}

		public static void SaveInBackground()
		{
			// Example: calls at 0s and 1s; the first schedules a save at about 3s, the second
			// returns early, and that one save picks up both changes because Save reads
			// User.Current when it runs.
			if (ScheduledBackgroundSave > DateTime.UtcNow) return;
			ScheduledBackgroundSave = DateTime.UtcNow.AddSeconds(3);

			Task.Factory.StartNew(() => Task.Delay(3.Seconds()).ContinueWith(x => Save()), TaskCreationOptions.LongRunning)
				.RunInParallel();
		}

		public static async Task Save()
		{
			if (User.Current == null) return;

			// Set before the snapshot so it is written too and so DoUpload can compare it with
			// LastUploaded.
			User.Current.LastSaved = LocalTime.UtcNow.Ticks;
			Task.Factory.StartNew(WordRangeKnowledge.DetectIdealRange).RunInParallel();

			if (User.Current != null) new UserFile(User.Current).DoSave();
		}

		private void DoSave()
		{
			lock (SyncLock)
			{
				var text = JsonConvert.SerializeObject(this);
				if (text == LastSavedText) return;

				// Writing the temp file first means an interruption leaves either the old main
				// file or a complete temp file, both tried by LoadOrCreate.
				TempFile.WriteAllText(text);
				if (File.Exists()) File.Delete();
				TempFile.MoveTo(File.FullName);
				LastSavedText = text;
			}
		}

		public async Task<string> ToBase64()
		{
			// Reads the saved file, not this instance's fields.
			if (!FileExists()) await Save();

			lock (SyncLock) return File.ReadAllBytes().GZip().ToBase64String();
		}

		static bool FileExists() { lock (SyncLock) return File.Exists(); }

		public static Task Upload(bool automatic = false) => new UserFile(User.Current).DoUpload(automatic);

		async Task DoUpload(bool automatic)
		{
			if (automatic)
			{
				// Example: saved 2 minutes after the last upload, so an automatic upload is
				// skipped; manual uploads bypass this check.
				if (LastSaved - LastUploaded < 3.Minutes().Ticks) return;
			}

			if (IsUploading) return;
			IsUploading = true;

			await Save();
			try
			{
				var id = UserId;
				var data = await ToBase64();
				await new UserFileQueueMessage(id, data).Send();

				// Stored on User.Current and written to disk by the next save.
				User.Current.LastUploaded = LocalTime.UtcNow.Ticks;
			}
			catch (Exception ex)
			{
				var message = "Failed to upload progress to server: " + ex.Message;

				// Automatic failures are only logged; manual ones are reported as errors.
				if (automatic) Log.Message(message);
				else await new Exception(message).Report();
			}

			finally { IsUploading = false; }
		}

		/// <summary>
		/// Uses the same 10-day rule as LoadOrCreate but returns the user without making it
		/// current.
		/// </summary>
		public static async Task<User> GetUserFromOldFile()
		{
			var olderVersion = GetOlderVersions().WithMax(x => x.LastWriteTimeUtc);
			if (olderVersion != null)
				if (olderVersion.LastWriteTimeUtc > LocalTime.UtcNow.Subtract(10.Days()))
					return await LoadUserFromFile(olderVersion);

			return null;
		}
	}
}
