/*
 * Maps words to example sentences: GetProvider resolves each word's example ids through Examples
 * lazily, so an id missing there throws only when enumerated.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Domain
{
    public class ExampleMapping
    {
        [JsonProperty("ex")]
        public Dictionary<int, string> Examples { get; set; }

        [JsonProperty("we")]
        public Dictionary<string, int[]> WordExamples { get; set; }

        public Dictionary<string, IEnumerable<string>> GetProvider() => WordExamples.ToDictionary(x => x.Key, x => x.Value.Select(v => Examples[v]));
    }
}
