/*
 * Downloads the gzipped verified-images list once while a waiting indicator is shown. It stores
 * the list unzipped in a local file and keeps each line's first comma-separated field in memory.
 * Image URLs themselves come from the word.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Zebble;
using SolveRio;
using Olive;

namespace Domain.Services
{
	public class WordImages
	{
		static string[] VerifiedArray;
		static string VerifiedTextFile = UrlDiscovery.GetImagesVerifiedTxtUrl();
		static bool IsLoaded = false;

		static FileInfo VerifiedFile => Device.IO.File("VerifiedImages.txt");

        static async Task LoadVerifiedImageFile()
        {
			if (IsLoaded) return;

			try
            {
                await Waiting.Show();
				var contents = await Device.Network.FromCacheOrDownload(VerifiedTextFile.AsUri());
				await VerifiedFile.WriteAllBytesAsync(contents.UnGZip());

				VerifiedArray = VerifiedFile.ReadAllText().ToLines().Select(x => x.Split(',').FirstOrDefault()).ToArray();

				// Set only after every step succeeds, so a failed download is retried on the next
				// call.
				IsLoaded = true;
			} 
            finally
            {
				// Hiding in finally removes the indicator even when the download or write throws.
				await Waiting.Hide();
            }
        }

		public static string GetImageUrl(Word word) => word.ImageUrl();
	}
}
