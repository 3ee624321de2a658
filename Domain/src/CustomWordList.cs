/*
 * Models a user-named list of words keyed by sense id, with a pipe-separated text form for
 * storage. ToString writes "ID|Name|senseId:wordId,...". Parse reads that form, and also a form
 * whose third part holds bare word ids, each mapped to its word's primary sense. ParseAll joins
 * the two stored texts into lines. When both texts are empty it falls back to a single default
 * favourites list. Add and Delete raise the static WordListChanged event, so one subscriber hears
 * about changes to any list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Olive;

namespace Domain
{
    public class CustomWordList
    {
        public static event EventHandler WordListChanged;

        /// <summary>
        /// The default ID is the creation time in UTC to the second, so two lists created in the
        /// same second get the same ID.
        /// </summary>
        public string ID = LocalTime.UtcNow.ToString("yyyy-MM-dd HH-mm-ss");

        public string Name { get; set; }

        public Dictionary<string, Word> WordsSense = new Dictionary<string, Word>();

        /// <summary>
        /// Pipes in the name become ';' so that Parse still splits the line into exactly three
        /// parts.
        /// </summary>
        public override string ToString() => ID + "|" + Name.Replace("|", ";") + "|" + WordsSense.Select(x => x.Key + ":" + x.Value.ID).ToString(",");

        public bool IsDefault() => ID == "0" || Name == "Favorite words" || Name == "Favourite words";

        public void Add(Word word) => Add(word, word.PrimarySenseId);

        public void Add(Word word, string senseId)
        {
            // A sense already in the list is ignored, and no change event is raised for it.
            if (WordsSense.ContainsKey(senseId)) return;

            WordsSense.Add(senseId, word);
            WordListChanged?.Invoke(this, null);
        }

        public void Delete(Word word) => Delete(word.PrimarySenseId);

        /// <summary>
        /// True only when this sense is the single entry left in the list.
        /// </summary>
        public bool IsLastSense(string senseId) => WordsSense.Count <= 1 && WordsSense.Keys.Contains(senseId);

        public void Delete(string senseId)
        {
            WordsSense.Remove(senseId);
            WordListChanged?.Invoke(this, null);
        }

        public string WordsText
        {
            get => WordsSense.GetAllValues().OrderBy(x => x.Text).Distinct().ToString(", ");
            // The setter adds to the existing words rather than replacing them, and text pieces
            // that match no known word form are dropped.
            set => value.OrEmpty().Split(new[] { '\r', '\n', ',', ';' }).Trim().Select(Words.ByAnyForm).ExceptNull().Distinct().ToArray().Do(Add);
        }

        public static ObservableCollection<CustomWordList> ParseAll(string customWordList, string customSenseList, string accent)
        {
            var text = new[] { customWordList.ToStringOrEmpty(), customSenseList.ToStringOrEmpty() }.ToLinesString();
            var favCap = accent == "gb" ? "Favourite" : "Favorite";

            // "0|Favorite|" yields a list with ID "0" and no words, which IsDefault recognises by
            // its ID.
            if (customWordList.IsEmpty() && customSenseList.IsEmpty()) text = "0|" + favCap + "|";

            var lists = text.ToLines().Select(Parse).ExceptNull().Distinct().ToList();
            return new ObservableCollection<CustomWordList>(lists);
        }

        public static CustomWordList Parse(string line)
        {
            var parts = line.OrEmpty().Split('|');
            // A line with fewer than three parts yields null, which ParseAll removes with
            // ExceptNull.
            if (parts.Length < 3) return null;

            var wordsSense = new Dictionary<string, Word>();

            if (parts[2].HasValue())
            {
                // "s1:12,s2:40" is read as sense-to-word pairs. "12,40" is read as word ids keyed
                // by each word's primary sense.
                var isSenseList = parts[2].Contains(":");

                wordsSense = parts[2].Split(',').ToDictionary(x => isSenseList ? x.Split(':')[0] : Words.ById(x.FastToInt()).PrimarySenseId,
                    x => isSenseList ? Words.ById(x.Split(':')[1].FastToInt()) : Words.ById(x.FastToInt()));
            }

            return new CustomWordList { ID = parts[0], Name = parts[1], WordsSense = wordsSense };
        }
    }
}
