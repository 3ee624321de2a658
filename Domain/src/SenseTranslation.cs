/*
 * Loads the sense translations for the user's native language from the CDN into a static map and
 * answers lookups and searches from it. Load must run before Get or Search can return anything.
 * IsAvailable records whether the last load succeeded.
 */
using Newtonsoft.Json;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using static Domain.UserSession;

namespace Domain;

public class SenseTranslation
{
    static Language Language => UserSession.Current.NativeLanguage;

    private static Dictionary<string, string> Translations = new();
    public static bool IsAvailable;

    public static async Task Load()
    {
        var langCode = Language?.ShortCode.Unless("en");
        // English or no language leaves the current map and IsAvailable unchanged.
        if (langCode.IsEmpty()) return;
        if (!IsSupported(langCode))
        {
            Translations.Clear();
            IsAvailable = false;
            return;
        }

        var url = $"{SolveRio.ConfiguredEndpoints.Of("cdn", "https://cdn.example")}/translations/v6/{langCode}.json.gz";
        try
        {
            // The file is gzipped JSON. Text before the first "{" is dropped before parsing.
            Translations = JsonConvert.DeserializeObject<Dictionary<string, string>>(
                    (await FromCacheOrDownload(url.AsUri())).UnGZip()
                        .ToString(Encoding.UTF8).RemoveBefore("{"));
            IsAvailable = true;
        }
        catch (Exception ex)
        {
            Log.For<SenseTranslation>().Error(ex);
            Translations.Clear();
            IsAvailable = false;
        }
    }

    public static bool IsSupported(string code) => Language.SupportedSenseLanguages.Contains(code, caseSensitive: false);

    public static string Get(Word word) => Translations.GetOrDefault(word.PrimarySenseId);

    public static string Get(string senseId) => Translations.GetOrDefault(senseId.OrEmpty());

    public static Word[] Search(string keyword, bool includeDirtyOrAdult = true)
    {
        // Matches translations that start with the keyword. When any of them equals the keyword
        // exactly, only those exact matches are kept. Keys go through Words.ByText, unknown ones
        // are dropped, and at most 50 words are returned, ordered by rank.
        var starts = Translations.Where(w => w.Value.StartsWith(keyword)).ToArray();
        var exactly = starts.Where(w => w.Value.Equals(keyword)).ToArray();
        if (exactly.Any()) starts = exactly;

        return starts.Select(w => Words.ByText(w.Key)).ExceptNull().Where(w => includeDirtyOrAdult || w.IsClean()).OrderBy(w => w.Rank).Distinct().Take(50).ToArray();
    }
}
