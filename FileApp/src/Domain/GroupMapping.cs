/*
 * A named group of subjects read from JSON. GetSubjects puts liked subjects first, then sorts by
 * descending priority, and ToString shows the name with the subject count.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Domain
{
    public class GroupMapping
    {
        [JsonProperty("n")]
        public string Name { get; set; }

        [JsonProperty("s")]
        public List<Subject> Subjects { get; set; }

        public Subject[] GetSubjects() => Subjects.OrderByDescending(x => x.IsLiked).ThenByDescending(x => x.Priority).ToArray();

        public override string ToString() => $"{Name} ({Subjects.Count})";
    }
}
