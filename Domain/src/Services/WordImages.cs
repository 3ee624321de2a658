using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Olive;
using SolveRio;

namespace Domain.Services
{
    /// <summary>
    /// Decides whether a word or sense has a verified image by checking its sense ID against a set
    /// loaded once from a gzipped list. LoadVerifiedImageFile must complete before lookups can
    /// succeed; until then every check is false and the URL methods return null. GetImageUrl then
    /// falls back to the word's AI image, so it still returns a URL.
    /// </summary>
    public class WordImages
    {
        static string VerifiedTextFile = UrlDiscovery.GetImagesVerifiedTxtUrl();
        static HashSet<string> VerifiedArray;
        static bool IsLoaded;


        public static async Task LoadVerifiedImageFile()
        {
            if (IsLoaded) return;

            // Only the first comma-separated field of each line is kept as the sense ID; for
            // example, a line "s1,x" adds "s1".
            VerifiedArray = (await UserSession.FromCacheOrDownload(VerifiedTextFile.AsUri())).UnGZip().ToString(System.Text.Encoding.UTF8)
                .ToLines()
                .Select(x => x.Split(',').FirstOrDefault())
                .ToHashSet();

            IsLoaded = true;
        }

        public static string GetVerifiedImageUrl(Word word)
        {
            if (!HasVerifiedImage(word?.PrimarySenseId)) return null;

            return word.VerifiedImageUrl();
        }

        public static string GetVerifiedImageUrl(WordSense sense)
        {
            if (!HasVerifiedImage(sense?.ID)) return null;

            return sense.VerifiedImageUrl();
        }

        /// <summary>
        /// The verified image of the word's primary sense when there is one, else its AI image.
        /// </summary>
        public static string GetImageUrl(Word word) => GetVerifiedImageUrl(word).Or(word.GetAiImageUrl());

        static bool HasVerifiedImage(string senseId)
        {
            // A null or empty ID, including a null word or sense, counts as having no verified
            // image.
            if (senseId.IsEmpty()) return false;
            return VerifiedArray?.Contains(senseId) ?? false;
        }
    }
}
