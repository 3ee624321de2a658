/*
 * Extension methods that read a Word against the current user session. They look up translations
 * by sense, find the inflected form used in a sentence, resolve pronunciation audio from the cache
 * or the network, build challenge question text, and pick phonetics by voice. They also judge
 * difficulty from the user's unknown nouns and give a knowledge color.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain.Services;
using Olive;
using Zebble;

namespace Domain
{
    static class WordExtensions
    {
        static readonly ConcurrentDictionary<string, object> MemoizedValues = new();

        public static WordData Data(this Word word) => word == null ? null : new WordData(word);
        /// <summary>
        /// The translation table is keyed by the lowercased word text.
        /// </summary>
        public static WordTranslations Translations(this Word word) => WordTranslations.Parse(Domain.Translation.Translations.GetOrDefault(word.Text.ToLower()));
        public static string[] Translations(this Word word, WordSense sense) => word.Translations(sense.ID);
        public static string[] Translations(this Word word, string senseId) => word.Translations().For(senseId);

        public static string FindForm(this Word word, string sentence)
        {
            // Sorting descending on the equality check puts the base text first, and each form is
            // followed by its proper-case variant.
            var forms = word.AllForms.OrderByDescending(x => x == word.Text).SelectMany(x => new[] { x, x.ToProperCase() })
                .ToList();
            // Derived -ing and -ed forms are tried only after every listed form, and the first
            // whole-word match wins.
            forms.Add(word.AsIng()); forms.Add(word.AsIng().ToProperCase());
            forms.Add(word.AsEd()); forms.Add(word.AsEd().ToProperCase());

            return forms.FirstOrDefault(f => sentence.ContainsWholeWord(f, true));
        }

        /// <summary>
        /// A final "e" is dropped before "ing", so "make" becomes "making".
        /// </summary>
        public static string AsIng(this Word word) => word.Text.EndsWith("e") ? word.Text.TrimEnd(1) + "ing" : word.Text + "ing";
        public static string AsEd(this Word word) => word.Text.EndsWith("e") ? word.Text + "d" : word.Text + "ed";

        public static string GetUsablePronunciationFile(this Word word)
        {
            var result = word.GetPronunciationUrl(UserSession.Current.GetAccent(), Session.GetGender());
            if (result.IsEmpty()) return null;

            // A cached copy is preferred, and the remote URL is returned only while online.
            var file = Device.IO.Cache.GetFile(result.ToSafeFileName('-'));
            if (file.Exists()) return file.FullName;

            return result.OnlyWhen(Session.Online.Value);
        }

        public static string GetQuestion(this Word word, ChallengeType type) => type.Given() switch
        {
            "Definition" => word.PrimaryMeaning,
            "Photo" => Services.WordImages.GetImageUrl(word),
            "Audio" => word.GetUsablePronunciationFile(),
            _ => word?.ToString() + "?".OnlyWhen(UserSession.Current.DateAdded.Date == LocalTime.Today),
        };

        public static string Phonetic(this Word word) => (UserSession.Current.Voice == "gb"
            ? word.BritishPhonetic : word.AmericanPhonetic).WithWrappers("/", "/");

        public static string PhoneticAndRank(this Word word) => word.Phonetic() + "  #" + word.Rank;
        public static Task<WordContent> Content(this Word word) => WordContent.For(word, @throw: true);

        public static bool IsTooHard(this Word word)
        {
            // The average rank of unknown nouns that are neither known nor learnt sets the bar.
            // For example, 1200.7 truncates to 1200, so ranks above 3700 count as too hard.
            var avg = UserSession.Current.Unknown.Words.Where(x => x.Type == WordType.Noun)
              .Except(x => UserSession.Current.Known.Contains(x))
              .Learnings()
              .Where(x => x.IsNotYetLearnt())
              .AverageOrDefault(x => x.Word.Rank).GetValueOrDefault();

            // With no such nouns the average is 0, and no word is judged too hard.
            if (avg == 0) return false;

            return word.Rank > (int)avg + 2500;
        }

        public static Zebble.Color KnowledgeColor(this Word word)
        {
            // Includes is checked before Lacks, so a word matching both gets Turquoise.
            if (UserSession.Knowledge.Includes(word)) return SolveRioColors.Turquoise;

            if (UserSession.Knowledge.Lacks(word)) return SolveRioColors.Violet;

            return SolveRioColors.TintedFrame;
        }
    }
}
