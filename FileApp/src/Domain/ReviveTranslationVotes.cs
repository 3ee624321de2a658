/*
 * Moves translations from older cached JSON files for the user's native language into the current
 * translation store. Run waits until translations are loaded. DoRun then searches every folder
 * under the cache's parent for files with the language's name pattern, skipping the file currently
 * in use. For each old file, entries containing '|' are parsed and written into
 * Translation.Translations, and each sense's translations are queued as vote messages. The store
 * is then saved and the old file deleted.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.IO;
using Zebble;
using Zebble.Device;

namespace Domain
{
    public class ReviveTranslationVotes
    {
        User User;

        Language Language => User?.NativeLanguage;

        public ReviveTranslationVotes(User user) => User = user;

        internal async Task Run()
        {
            if (Language == null) return;

            // When translations are already in memory, the migration runs now; otherwise DoRun is
            // attached to the Loaded event and runs when loading finishes.
            if (Translation.Translations.Any()) await DoRun();
            else Translation.Loaded.Handle(DoRun);
        }

        async Task DoRun()
        {
            try
            {
                var files = Local.Cache.Parent.GetFiles(Language.ShortCode + "_v8.json", SearchOption.AllDirectories);

                foreach (var file in files)
                    if (!file.FullName.Equals(Translation.File.FullName, System.StringComparison.OrdinalIgnoreCase))
                        try { await Revive(file); }
                        catch
                        {
                            // A file that fails to revive is deleted so the next Run does not try
                            // it again; a failed delete is ignored.
                            try { await file.DeleteAsync(); } catch { }
                        }
            }
            catch { }
        }

        async Task Revive(FileInfo file)
        {
            var oldTranslations = file.FromJson<Dictionary<string, string>>();
            foreach (var kvp in oldTranslations)
            {
                var translationsCombos = kvp.Value.OrEmpty();

                // Only combined values that contain '|' are migrated; other entries are skipped.
                if (translationsCombos.Lacks("|")) continue;

                try { Apply(kvp.Key, translationsCombos); }
                catch { continue; }
            }

            // The save runs once per file, after all entries. The file is deleted only after the
            // save completes; a failed save falls to the caller's catch, which deletes the file.
            await Translation.Save().ConfigureAwait(false);

            await file.DeleteAsync().ConfigureAwait(false);
        }

        static void Apply(string word, string translationsString)
        {
            var translations = WordTranslations.Parse(translationsString);
            Translation.Translations[word] = translations.ToString();

            // Each distinct, trimmed sense id yields at most one vote message with that sense's
            // translations joined by '|'; empty values are not queued.
            foreach (var senseId in translations.Items.SelectMany(v => v.SenseIds).Distinct().Trim().ToArray())
            {
                var value = translations.For(senseId).ToString("|");

                if (!value.LacksValue())
                    AmazonSqs.Enqueue(new TranslationVoteQueueMessage(senseId, value));
            }
        }
    }
}
