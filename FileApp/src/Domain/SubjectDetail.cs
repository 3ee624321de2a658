/*
 * Holds the extra data of a subject, such as examples, word frequencies and people, and turns its
 * comma-separated word ids into Word objects.
 */
using Newtonsoft.Json;
using Olive;
using System.Linq;

namespace Domain
{
    public class SubjectDetail
    {
        [JsonIgnore] Word[] Words;

        [JsonProperty("qe")]
        public ExampleMapping QuoteExamples { get; set; }

        [JsonProperty("ye")]
        public ExampleMapping YoutubeExamples { get; set; }

        [JsonProperty("uw")]
        public string UsedWords { get; set; }

        [JsonProperty("sn")]
        public string ShortName { get; set; }

        [JsonProperty("wf")]
        public string WordFrequencies { get; set; }

        [JsonProperty("p")]
        public string People { get; set; }

        public Word[] GetWords(bool truncated)
        {
            // Parsed once and cached, and ids that resolve to no word are dropped. Truncation
            // returns only the first 1500 words.
            Words ??= UsedWords.OrEmpty().Split(',').Select(x => Domain.Words.ById(x.FastToInt()))
                .ExceptNull().ToArray();

            return truncated ? Words.Take(1500).ToArray() : Words;
        }

        public override string ToString() => "Word".ToCountString(GetWords(false).Length);
    }
}
