/*
 * Maps each word to its example sentences: GetProvider resolves WordExamples' indexes into
 * Examples lazily, so an unknown index throws KeyNotFoundException only when enumerated.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class ExampleMapping
    {
        [JsonProperty("ex")]
        public System.Collections.Generic.Dictionary<int, string> Examples { get; set; }
        [JsonProperty("we")]
        public System.Collections.Generic.Dictionary<string, int[]> WordExamples { get; set; }

        public Dictionary<string, IEnumerable<string>> GetProvider() => WordExamples.ToDictionary(x => x.Key, x => x.Value.Select(v => Examples[v]));
    }
}
