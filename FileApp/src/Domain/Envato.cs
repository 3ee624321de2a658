/*
 * Searches a stock media service for a phrase and returns '|'-joined thumbnail URLs for photos and
 * for videos. One Envato is cached per lower-cased phrase, and each of its two sources starts
 * searching as soon as it is built. Every parsed item records itself in a shared map from
 * thumbnail URL to item. GetPreviewUrl uses that map to turn a thumbnail back into a preview URL
 * that carries the item's slug and id.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using Zebble;

namespace Domain
{
	class Envato
	{
		Source EnvatoImages;
		Source EnvatoVideo;

		/// <summary>
		/// Shared by all phrases; TryAdd keeps the first item seen for a given thumbnail URL.
		/// </summary>
		static readonly ConcurrentDictionary<string, Item> LocalDb = new ConcurrentDictionary<string, Item>();
		static ConcurrentDictionary<string, Envato> Cache = new ConcurrentDictionary<string, Envato>();

		/// <summary>
		/// URLs not in the map are returned unchanged.
		/// </summary>
		public static string GetPreviewUrl(string thumbnailUrl)
			=> LocalDb.TryGetValue(thumbnailUrl, out var result) ? result.TempUrl : thumbnailUrl;

		public static Envato GetOrCreate(string phrase) => Cache.GetOrAdd(phrase.ToLower(), x => new Envato(x));

		public Envato(string phrase)
		{
			EnvatoImages = new EnvatoImageSource(phrase);
			EnvatoVideo = new EnvatoVideoSource(phrase);
		}

		public Task<string> Images() => EnvatoImages.Result();

		public Task<string> Videos() => EnvatoVideo.Result();

		public class EnvatoImageSource : Source
		{
			public EnvatoImageSource(string phrase) : base(phrase) { }

			protected override async Task<Item[]> Search()
				=> (await Query("photos")).Select(item => new Item(item, null)).ToArray();
		}

		public class EnvatoVideoSource : Source
		{
			public EnvatoVideoSource(string phrase) : base(phrase) { }

			/// <summary>
			/// The "~" and cover video URL are appended to both the thumbnail and the preview image
			/// URLs.
			/// </summary>
			protected override async Task<Item[]> Search()
				=> (await Query("stock-video"))
				.Select(item => new Item(item, "~" + item["coverVideo"]["standard"]?.ToString()))
				.ToArray();
		}

		public struct Item
		{
			public string Thumbnail;
			public string Preview;
			public string EnvatoId;
			public string Slug;

			public override string ToString() => base.ToString();

			public string LocalId => (Slug + EnvatoId).ToIOSafeHash();

			public string TempUrl => Preview + "#buyEnvato=" + Slug + "-" + EnvatoId;

			public Item(JToken item, string suffix = null)
			{
				Thumbnail = Url(item, "w200") + suffix;
				Preview = Url(item, "w300") + suffix;
				Slug = item["slug"].ToString();
				EnvatoId = item["id"].ToString();
				LocalDb.TryAdd(Thumbnail, this);
			}

			static string Url(JToken item, string size)
			{
				var image = item["coverImage"];
				// The host is the item's imgix subdomain plus "-0.imgix.net"; spaces in the key
				// become '+'.
				var host = image["imgixSubdomain"]?.ToString() + "-0.imgix.net";
				var query = image["imgixQueries"][size].ToString();
				return "https://" + host + "/" + image["s3Key"].ToString().Replace(" ", "+") + "?" + GeneralExtensions.EnvatoUrlEncode(query);
			}
		}

		public abstract class Source
		{
			Task<Item[]> SearchTask;
			public string Phrase;

			protected abstract Task<Item[]> Search();

			protected async Task<JArray> Query(string type)
			{
				var url = "https://elements.envato.com/api/v1/items.json?type=" + type + "&page=1&languageCode=en&searchTerms=" + Phrase.UrlEncode();
				var data = await Device.Network.FromCacheOrDownload(url.AsUri(), 1, 30);
				var json = data.ToString(Encoding.UTF8).TrimBefore("{", false, false);
				return JObject.Parse(json)["data"]["attributes"]["items"] as JArray;
			}

			/// <summary>
			/// Search runs from this base constructor, before any subclass constructor body; both
			/// subclasses here have empty bodies.
			/// </summary>
			public Source(string phrase)
			{
				Phrase = phrase;
				SearchTask = Search();
			}

			/// <summary>
			/// On failure it shows a toast, starts a fresh search and returns null, so the next
			/// call awaits the new search instead of the failed one.
			/// </summary>
			public async Task<string> Result()
			{
				try
				{
					return (await SearchTask).Select(x => x.Thumbnail).ToString("|");
				}
				catch
				{
					await Alert.Toast("Search failed. Please try again.", true, null);
					SearchTask = Search();
					return null;
				}
			}
		}
	}
}
