/*
 * Translates English UI text for users whose native language is supported and who turned UI
 * translation on. Numbers and quoted words are generalised into "8" markers, the resulting
 * template is looked up in a map loaded from a tab-separated server file, and the original values
 * are put back into the translated template. Load hooks the user's language and setting changes to
 * a refresh. ReadyOrChanged fires after every reload or clear.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using SolveRio;
using static Domain.UserSession;

namespace Domain;

public static class UITranslations
{
    /// <summary>
    /// The marker that stands for a generalised value, both in lookup keys and in translated
    /// templates.
    /// </summary>
    const string Delimiter = "8";
    static string[] SupportedLanguage = Language.SupportedUILanguages;

    /// <summary>
    /// Maps a generalised English template to its translated template.
    /// </summary>
    static Dictionary<string, string> Mapping = new();

    static User User => UserSession.Current;

    public static event Action ReadyOrChanged;

    public static bool CanTranslate() => ContainSupportLanguages() && User.TranslateUI;

    public static bool ContainSupportLanguages() => SupportedLanguage.Contains(User.NativeLanguageCode, caseSensitive: false);

    public static string Translate(string englishText) => TranslateOrNull(englishText) ?? englishText;

    public static string TranslateOrNull(string englishText)
    {
        string InjectParameters(string text, string[] parameters)
        {
            var index = 0;
            foreach (var parameter in parameters)
            {
                // Searching restarts after the inserted value, so digits inside a parameter are
                // never taken as markers. For example, "Nivel 8 de 8" with ["12","30"] gives
                // "Nivel 12 de 30". Markers beyond the number of parameters stay as they are.
                index = text.IndexOf(Delimiter, index, StringComparison.Ordinal);
                if (index >= 0)
                {
                    text = text.Substring(0, index) + parameter + text.Substring(index + Delimiter.Length);
                    index += parameter.Length;
                }
            }

            return text.Replace("<br>", Environment.NewLine);
        }

        englishText = englishText.TrimOrEmpty();
        if (englishText.IsEmpty()) return null;

        if (!CanTranslate()) return null;

        if (Mapping.None()) return null;

        var generalisedVersion = Generalise(englishText);

        var translatedVersion = Mapping.TryGet(generalisedVersion.Input);

        if (translatedVersion.IsEmpty())
        {
            // A missing text of more than three characters is requested from the server, but only
            // for users on the official domain.
            if (generalisedVersion.Input.Length > 3 && User.IsOfficialDomain())
                RequestTranslation(generalisedVersion.Input);

            return null;
        }

        return InjectParameters(translatedVersion, generalisedVersion.Parameters);
    }

    public static async Task Load()
    {
        // Handlers are attached only when none exist, so calling Load again does not add duplicate
        // refreshes.
        if (User.NativeLanguageChanged == null)
            User.NativeLanguageChanged += () => RefreshTranslations().GetAwaiter();
        if (User.TranslateUIChanged == null)
            User.TranslateUIChanged += () => RefreshTranslations().GetAwaiter();

        if (CanTranslate()) await LoadTranslationFiles();
    }

    static async Task RefreshTranslations()
    {
        if (CanTranslate())
        {
            await LoadTranslationFiles();
        }
        else
        {
            Mapping.Clear();
            ReadyOrChanged?.Invoke();
        }
    }

    static async Task LoadTranslationFiles()
    {
        Mapping = (await LoadServerTranslations()).ToDictionary(x => x[0], x => x[1]);
        // An empty or failed load turns the user's TranslateUI setting off, which makes
        // CanTranslate false.
        if (Mapping.None()) User.TranslateUI = false;
        ReadyOrChanged?.Invoke();
    }

    static async Task<List<string[]>> LoadServerTranslations()
    {
        try
        {
            var lang = User.NativeLanguageCode;
            // The version string uses the UTC date, whose hour is always 00, so the URL changes
            // once per UTC day.
            var url = UrlDiscovery.GetUiLanguageTranslationFileUrl(lang, DateTime.UtcNow.Date.ToString("yyyyMMddhh"));
            return PrepareTranslationFiles(await FromCacheOrDownload(url.AsUri()));
        }
        catch
        {
            return [];
        }
    }

    static List<string[]> PrepareTranslationFiles(byte[] content)
    {
        try
        {
            // Keeps only lines with exactly two non-empty tab-separated fields: the English
            // template and its translation.
            return content.ToString(Encoding.UTF8).ToLines().Select(l => l.Split('\t'))
                .Where(x => x.Length == 2 && x[0].HasValue() && x[1].HasValue()).ToList();
        }
        catch { return []; }
    }

    /// <summary>
    /// These capture one or two quoted words in single or double quotes, and numbers with '.', ','
    /// or '/' separators such as "3.5" or "1/2".
    /// </summary>
    static readonly string[] Patterns = ["'(\\w+\\s*\\w*)'", "\"(\\w+\\s*\\w*)\"", "(\\d+([.,/]\\d+)*)"];
    static readonly string[] IgnoredPatterns = ["(\\d+th )", "(\\d+nd )", "(\\d+rd )", "(\\d+st )"];

    static (string Input, string[] Parameters) Generalise(string input)
    {
        Dictionary<int, string> parameters = new();

        // Line breaks become "<br>" so the text matches the one-line templates, and
        // InjectParameters turns them back into newlines.
        if (input.IndexOf("\n") >= 0)
        {
            input = input.Replace(Environment.NewLine, "<br>");
            input = input.Replace("\n", "<br>");
        }

        // Text containing an ordinal such as "2nd " is returned without generalising, so it is
        // looked up exactly as written.
        foreach (var pattern in IgnoredPatterns)
        {
            foreach (var match in Regex.Matches(input, pattern).Cast<Match>().OrderByDescending(x => x.Value.Length).Select(x => x.Groups[0]).Except(x => x.Value == "8"))
                return (input, parameters.OrderBy(item => item.Key).GetAllValues().ToArray());
        }

        foreach (var pattern in Patterns)
        {
            // Longer matches are replaced first. The values are ordered by their match position,
            // so they line up with the markers from left to right. Example: "Level 12 of 30"
            // becomes "Level 8 of 8" with the values ["12","30"]. Until the end the markers are
            // "\u0001", which no pattern matches, so a literal 8 is taken as a value too.
            foreach (var match in Regex.Matches(input, pattern).Cast<Match>().OrderByDescending(x => x.Value.Length).Select(x => x.Groups[0]))
            {
                input = input.Replace(match.Value, "\u0001");
                parameters.Add(match.Index, match.Value);
            }
        }

        return (input.Replace("\u0001", Delimiter), parameters.OrderBy(item => item.Key).GetAllValues().ToArray());
    }
}
