/*
 * Holds the word translations for the user's native language in a concurrent map. The map is keyed
 * by lower-cased word text, and each value is the string form of a WordTranslations.
 * LoadTranslations fills it from a cached general file (only for languages without sense
 * translations) and then merges the user's own translations on top. Both files are downloaded into
 * the user cache when missing, and Loaded is raised afterwards. A file that fails to parse is
 * deleted so that the next load downloads it again.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Olive;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SolveRio;
using static Domain.UserSession;

namespace Domain;

public class Translation
{
    /// <summary>
    /// Replaced as a whole when the general file loads, so references taken earlier keep the old
    /// contents.
    /// </summary>
    public static ConcurrentDictionary<string, string> Translations = new();

    /// <summary>Raised when LoadTranslations has filled the store.</summary>
    public static readonly AsyncEvent Loaded = new();

    /// <summary>The file the general translations are kept in.</summary>
    public static FileInfo File => GeneralTranslationFile;

    /// <summary>Writes the store to the general translations file, in the form that file is read in.</summary>
    public static Task Save() => File.WriteAllTextAsync(JsonConvert.SerializeObject(Translations));

    /// <summary>
    /// Values hold comma-separated entries, and an entry may carry text after "|". For the exact
    /// test, that part is cut off and the rest trimmed: "casa|x, hogar" matches "casa" exactly.
    /// Exact matches, when any exist, replace the prefix matches.
    /// </summary>
    public static Word[] Search(string keyword, bool includeDirtyOrAdult = true)
    {
        var starts =
            Translations.Where(w => w.Value.Split(',').Any(s => s.StartsWith(keyword))).ToArray();

        var exactly =
            starts.Where(w => w.Value.Split(',').Any(s => s.RemoveFrom("|").TrimOrEmpty().Equals(keyword))).ToArray();
        if (exactly.Any()) starts = exactly;

        return starts.Select(w => Words.ByText(w.Key)).ExceptNull().Where(w => includeDirtyOrAdult || w.IsClean()).OrderBy(w => w.Rank).Distinct().Take(50)
            .ToArray();
    }

    /// <summary>
    /// The translations stored for a word text, looked up lower-cased; none gives an empty list.
    /// </summary>
    public static WordTranslations For(string text) => WordTranslations.Parse(Translations.GetOrDefault(text.ToLowerOrEmpty()));

    /// <summary>
    /// Adds the meaning to the word's translations and links each sense ID to it. The whole
    /// serialised set is then stored under the word's lower-cased text. An unknown word ID is
    /// skipped.
    /// </summary>
    static void UpdateTranslations(int wordId, string meaning, string[] senseIds)
    {
        var word = Words.ById(wordId);
        if (word == null) return;

        var translations = word.Translations();
        var item = translations.GetOrAdd(meaning);
        senseIds.Do(item.Link);
        Translations.AddOrUpdate(word.ToString().ToLower(), translations.ToString(), (c, old) => translations.ToString());
    }

    public static void UpdateTranslations(Word word, WordTranslations translations)
    {
        var original = word.ToString().ToLowerOrEmpty();
        var oldValue = Translations.GetOrDefault(original);
        var newValue = translations.ToString();

        // An unchanged serialised form leaves the map untouched.
        if (oldValue == newValue) return;
        Translations[original] = translations.ToString();
    }

    static Language Language => UserSession.Current.NativeLanguage;

    static string UserId => UserSession.Current.UserId;

    /// <summary>
    /// Cache file names include the language code, or "none" when no language is set, so switching
    /// language uses separate files.
    /// </summary>
    static FileInfo GeneralTranslationFile => UserSession.Cache.GetFile((Language?.ShortCode ?? "none") + "-v9.json");

    static FileInfo UserTranslationFile => UserSession.Cache.GetFile("UserTranslations-" + (Language?.ShortCode ?? "none") + ".json");

    public static async Task<bool> LoadTranslations()
    {
        // English or no language needs no translations and counts as success.
        if (Language == null || Language.ShortCode == "en") return true;

        // The general file is used only for languages without sense translations; user
        // translations are loaded on top of it, and not at all when it fails to load.
        if (!SenseTranslation.IsSupported(Language.ShortCode))
            if (!await LoadTranslations(UrlDiscovery.GetTranslationUrl(Language.ShortCode), GeneralTranslationFile, false, LoadFromGeneralTranslationsFile)) return false;

        // The result reports only the user-translation step. Loaded is not raised when the general
        // step fails.
        var result = await LoadTranslations(UrlDiscovery.GetUserTranslationsUrl(UserId, Language?.ShortCode), UserTranslationFile, true, LoadFromUserTranslationsFile);
        await Loaded.Raise();
        return result;
    }

    static async Task<bool> LoadTranslations(string url, FileInfo file, bool userTranslations, Action loadFunction)
    {
        try
        {
            // The user file is deleted first so that it is downloaded fresh on every load, while
            // the general file is reused once cached.
            if (userTranslations) file.DeleteIfExists();

            if (Language == null || Language?.ShortCode == "en")
                return false;

            if (!file.Exists())
            {
                await DownloadTranslationFile(url, file, userTranslations);
                // A missing user file still reaches loadFunction, which returns early when its
                // file does not exist.
                if (!file.Exists() && !userTranslations) return false;
            }

            loadFunction();

            return true;
        }
        catch (Exception ex)
        {
            // The error is logged only when the file exists.
            if (await file.ExistsAsync())
                Log.For(typeof(Translation)).Error(ex);
            return false;
        }
    }

    static async Task<bool> DownloadTranslationFile(string url, FileInfo file, bool isUserTranslations)
    {
        try
        {
            var content = await FromCacheOrDownload(url.AsUri());
            // The size check is on the gzipped download: general content of 10000 bytes or less is
            // not written, while user content is always written.
            if (isUserTranslations || (content != null && content.Length > 10000))
            {
                await file.WriteAllBytesAsync(content.UnGZip());
                return true;
            }

            return false;
        }
        catch (Exception)
        {
            // Deletes a partly written file so that it is not loaded later.
            if (file.Exists())
                try { file.Delete(); } catch { }
            return false;
        }
    }

    static void LoadFromGeneralTranslationsFile()
    {
        try
        {
            if (!GeneralTranslationFile.Exists()) return;

            // Builds a new dictionary from the file's JSON object of text-to-value pairs.
            Translations =
                new(JObject.Parse(GeneralTranslationFile.ReadAllText()).ToObject<Dictionary<string, string>>());
            return;
        }
        catch (Exception ex)
        {
            try { GeneralTranslationFile.DeleteIfExists(); }
            catch { }

            Log.For(typeof(Translation)).Error(ex);
        }
    }

    static void LoadFromUserTranslationsFile()
    {
        try
        {
            if (!UserTranslationFile.Exists()) return;

            // The JSON maps a word ID to meanings, and each meaning maps to its sense IDs. Every
            // pair is merged into the store through UpdateTranslations.
            foreach (var wordTranslation in JObject.Parse(UserTranslationFile.ReadAllText()).ToObject<Dictionary<int, Dictionary<string, string[]>>>())
            {
                foreach (var translation in wordTranslation.Value)
                {
                    UpdateTranslations(wordTranslation.Key, translation.Key, translation.Value);
                }
            }

            return;
        }
        catch (Exception ex)
        {
            try { UserTranslationFile.DeleteIfExists(); }
            catch { }

            Log.For(typeof(Translation)).Error(ex);
        }
    }

    /// <summary>
    /// Each deletion is tried on its own, so a failure on the first file does not stop the second.
    /// </summary>
    public static void DeleteTranslationFiles()
    {
        try { GeneralTranslationFile.DeleteIfExists(); }
        catch { }

        try { UserTranslationFile.DeleteIfExists(); }
        catch { }
    }
}
