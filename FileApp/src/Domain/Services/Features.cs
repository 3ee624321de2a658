/*
 * Holds remote feature flags as key=value text and answers typed lookups, falling back to a
 * default when a key is absent. ReloadDataAsync loads the cached local file first. If that gives
 * any flags, the server refresh runs on a new thread; otherwise the caller awaits it. A successful
 * server fetch replaces the in-memory flags and overwrites the local file.
 */
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Olive;
using Zebble;
using SolveRio;
using System.Collections.Concurrent;

namespace Domain.Services
{
	class Features
	{
		static FileInfo FlagsFile = Device.IO.File("Flags-V2.txt");
		static ConcurrentDictionary<string, string> Flags;

		public static bool IsFacebookEnabled() => GetValue("Facebook", false);
		public static bool IsVoucherCodeEnabled() => GetValue("VoucherCode", true);

		public static string GetPersonalizationLatestDataVersion(string flagsKey) => GetValue(flagsKey, "2023-28-08");

		static T GetValue<T>(string key, T defaultValue = default)
		{
			// Until the first Load, Flags is null, so every lookup returns its default value.
			if (Flags?.TryGetValue(key, out var result) == true) return result.To<T>();
			return defaultValue;
		}

		public static async Task ReloadDataAsync()
		{
			TryLoadLocal();

			if (Flags.HasAny()) Thread.Pool.RunOnNewThread(TryLoadServer);
			else await TryLoadServer().ConfigureAwait(false);
		}

		static void TryLoadLocal()
		{
			if (FlagsFile.Exists()) Load(FlagsFile.ReadAllBytes());
		}
		static async Task TryLoadServer()
		{
			var dateTime = LocalTime.UtcToday.ToString("yyyyMMddHH");
			var url = UrlDiscovery.GetFeatureFlagsFileUrl(dateTime).AsUri();

			try
			{
				// Offline, or after any download or write error, the current flags are kept
				// unchanged.
				if (await Session.IsOffline()) return;

				var remoteContent = await Device.Network.FromCacheOrDownload(url);

				Load(remoteContent);
				await FlagsFile.WriteAllBytesAsync(remoteContent);
			} catch { }
		}

		static void Load(byte[] contents)
		{
			// Each load builds a fresh dictionary; lines that don't split into exactly two parts
			// on "=" are dropped.
			Flags = new ConcurrentDictionary<string, string>(contents
				.ToString(Encoding.UTF8)
				.ToLines()
				.ExceptNull()
				.Select(x => x.Split("="))
				.Where(x => x.Length == 2).ToDictionary(x => x[0], x => x[1]));
		}
	}
}
