/*
 * Looks up pronunciation transcriptions for words. Initialize loads Phonetics.txt once into a
 * static dictionary. Until that happens, every lookup returns an empty Unknown value. A line with
 * two comma fields maps a word to one transcription. A line with four fields gives standard,
 * British and American forms. Other lines are skipped.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zebble;

namespace Domain
{
    public struct Phonetic
    {
        static Dictionary<string, Phonetic> Cache;
        const string PHONETIC_DB_PATH = "Phonetics.txt";

        static Phonetic Unknown = new Phonetic("");
        public bool SupportsNativePronunciation { get; }
        public string Standard { get; }
        public string British { get; }
        public string American { get; }

        public Phonetic(string standard)
        {
            SupportsNativePronunciation = false;
            Standard = British = American = standard;
        }

        public Phonetic(string standard, string british, string american)
        {
            SupportsNativePronunciation = true;
            Standard = standard;
            British = british;
            American = american;
        }

        /// <summary>
        /// Returns both accents when native pronunciation is supported, otherwise only the single
        /// standard form.
        /// </summary>
        public string[] All => SupportsNativePronunciation ? new[] { British, American }.ToArray() : new[] { Standard };

        public static Phonetic GetPhonetic(Word word)
        {
            if (Cache == null) return Unknown;

            // The word's text is lowercased but the file keys are used as written, so only
            // lowercase keys can match.
            if (Cache.TryGetValue(word.Text.ToLower(), out var phonetic))
            {
                return phonetic;
            }

            return Unknown;
        }

        public static void Initialize()
        {
            if (Cache == null) Cache = LoadPhonetics();
        }

        static Dictionary<string, Phonetic> LoadPhonetics()
        {
            var result = new Dictionary<string, Phonetic>();

            // A word repeated in the file makes Dictionary.Add throw, which stops Initialize.
            foreach (var line in File.ReadAllLines(Device.IO.File(PHONETIC_DB_PATH).FullName))
            {
                var list = line.Split(',');
                if (list.Length == 2)
                {
                    result.Add(list[0], new Phonetic(list[1]));
                }
                else if (list.Length == 4)
                {
                    result.Add(list[0], new Phonetic(list[1], list[2], list[3]));
                }
            }

            return result;
        }

        public override string ToString()
        {
            if (!SupportsNativePronunciation) return Standard;
            // A "us" accent prefers American, then falls back to Standard and then British; any
            // other accent uses British, then Standard.
            if (UserSession.Current.GetAccent() == "us") return American.Or(Standard).Or(British);
            else return British.Or(Standard);
        }
    }
}
