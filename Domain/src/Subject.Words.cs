using Olive;

namespace Domain
{
    partial class Subject
    {
        /// <summary>
        /// The subject's words; setting a list loads its words into the subject's own list.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public WordList Words
        {
            get => WordsSense;
            set => WordsSense.LoadWords(value?.Words ?? new Word[0]);
        }

        /// <summary>
        /// The short name, cut shorter than ToString() for narrow places (e.g. 24 characters).
        /// </summary>
        public string ToShorterString() => ShortName.OrEmpty().Or(Name ?? "").Replace("echnology", "ech").Summarize(24);
    }
}
