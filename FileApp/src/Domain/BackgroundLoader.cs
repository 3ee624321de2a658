using System;
using System.Linq;
using Domain;
using System.Threading.Tasks;
using System.Collections.Concurrent;

namespace Domain
{
	/// <summary>
	/// Downloads word content on one long-running loop, one word at a time.
	/// </summary>
	public static class BackgroundLoader
	{
		static readonly ConcurrentDictionary<Word, object> Queue = new ConcurrentDictionary<Word, object>();
		static readonly ConcurrentDictionary<int, object> Loaded = new ConcurrentDictionary<int, object>();

		static BackgroundLoader() => Task.Factory.StartNew(LoadInBackground, TaskCreationOptions.LongRunning).RunInParallel();

		internal static void Load(Word word)
		{
			// A word is marked loaded before its download finishes, so a failed download is never
			// queued again.
			if (Loaded.ContainsKey(word.ID) || Queue.ContainsKey(word)) return;
			if (WordBundleLoader.NeedsDownloading(word))
				Queue[word] = null;
		}

		static async Task LoadInBackground()
		{
			while (true)
			{
				// Takes any queued word; the queue keeps no order.
				var kvp = Queue.FirstOrDefault();
				var word = kvp.Key;

				if (word == null)
				{
					await Task.Delay(1000); // DO NOT REMOVE; WOULD CAUSE A CPU FREEZE!
					continue;
				}

				Loaded[word.ID] = null;
				Queue.TryRemove(word);

				try
				{
					var contentLoading = word.LoadContent();

					if (User.Current.IncludeExamples(ContentType.News))
						await word.News(); // News differ by user and resource usage is low so we can do that!

					await contentLoading;
				}
				catch (Exception)
				{
					// Keep the loop alive so the remaining words still get downloaded.
				}
			}
		}
	}
}
