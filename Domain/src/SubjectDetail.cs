/*
 * Holds the downloaded detail payload for a subject under short JSON keys: examples, a
 * comma-separated list of used word IDs, frequency text and people IDs.
 */
using Newtonsoft.Json;
using Olive;
using System.Linq;

namespace Domain
{
    public class SubjectDetail
    {
        [JsonPropertyAttribute("qe")]
        public ExampleMapping QuoteExamples { get; set; }
        [JsonProperty("ye")]
        public ExampleMapping YoutubeExamples { get; set; }
        [JsonProperty("uw")]
        public string UsedWords { get; set; }
        [JsonPropertyAttribute("sn")]
        public string ShortName { get; set; }
        [JsonProperty("wf")]
        public string WordFrequencies { get; set; }
        [JsonPropertyAttribute("p")]
        public string People { get; set; }

        [JsonIgnore]
        Word[] Words;

        public Word[] GetWords()
        {
            // Resolved once and cached. IDs that Words.ById cannot find are dropped, so the array
            // can be shorter than UsedWords. A repeated call does not pick up a later change to
            // UsedWords.
            if (Words is null)
                Words = UsedWords.OrEmpty().Split(',').Select(x => x.FastToInt()).Select(x => Domain.Words.ById(x)).ExceptNull().ToArray();

            return Words;
        }

        public override string ToString() => "Word".ToCountString(GetWords().Length);
    }
}
