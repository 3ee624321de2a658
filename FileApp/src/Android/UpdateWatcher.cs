/*
 * Checks the running app's Play Store listing page for a newer version and shows a local
 * notification when one is found. CheckForUpdate downloads the English page and finds each element
 * whose text contains "Current Version". It hands the text of the node right after that element to
 * Notify, which compares it with the installed version code. Any failure in downloading, parsing
 * or converting is logged, and the check then ends without a notification.
 */
namespace Android
{
	using System;
	using System.Threading.Tasks;
	using Auth;
	using Newtonsoft.Json;
	using System.Net.Http;
	using Zebble;
	using Zebble.Device;
	using System.Collections.Generic;
	using Android.Content;
	using HtmlAgilityPack;

	public static class UpdateWatcher
	{
		internal const string FOUND_KEY = "NewVersionFound";

		static bool Found;
		static string PackageName;

		public static async Task CheckForUpdate()
		{

			if (!await Device.Network.IsAvailable())
			{
				return;
			}
			try
			{
				var htmlNodeCollection = (await Download()).SelectNodes("//*[text()[contains(., 'Current Version')]]");
				foreach (var versionHeader in htmlNodeCollection)
				{
					// Stops at the first version text for which Notify reports true; later matches
					// are not looked at.
					if (versionHeader.NextSibling != null && await Notify(versionHeader.NextSibling.InnerText.OrEmpty())) return;
				}
			}
			catch (Exception ex)
			{
				Device.Log.Error(ex);
			}
		}

		static async Task<bool> Notify(string text)
		{
			// Dots are removed and the rest is read as one number, so "2.1.0" becomes 210, which
			// is then compared directly with the integer version code.
			var newVersion = Convert.ToInt32(text.Replace(".", ""));
			var context = UIRuntime.CurrentActivity.ApplicationContext;
			var currentVersion = (context.PackageManager.GetPackageInfo(context.PackageName, 0)).VersionCode;
			if (newVersion>currentVersion)
			{
				Dictionary<string, string> parameters = new Dictionary<string, string> { { FOUND_KEY, "true" } };
				if (await Zebble.Device.LocalNotification.Show("Updated SolveRio", "There is a new version of SolveRio available.", true, parameters))
					Found = true;
			}
			// Found is static and never reset, so once a notification has been shown every later
			// call returns true.
			return Found;
		}

		static async Task<HtmlNode> Download()
		{
			PackageName = UIRuntime.CurrentActivity.PackageName;
			var doc = new HtmlDocument();
			using var client = new HttpClient();
			var content = await client.GetStringAsync($"https://play.google.com/store/apps/details?id={PackageName}&hl=en");
			doc.LoadHtml(content);
			return doc.DocumentNode;
		}
	}
}
