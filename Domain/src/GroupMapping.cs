/*
 * A named group of subjects read from JSON, with the filtering and ordering used to show them.
 */
using Newtonsoft.Json;
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class GroupMapping
    {
        private static readonly HashSet<string> Retired = "Science Fiction,Safety,Motivation,Weddings,Networking,Event Planning,Customer Service,Soft Skills,Speaking Skills,Interviewing,Time,Communication,Holidays,Home Repair,Outdoor Activities".Split(',').ToHashSet();
        private static readonly HashSet<string> Popular = "Business,Emotions,Appearance,Lifestyle,Arts,Sport,Cooking,Medical,Nature,Family".Split(',').ToHashSet();

        [JsonProperty("n")]
        public string Name { get; set; }
        [JsonProperty("s")]
        public System.Collections.Generic.List<Subject> Subjects { get; set; }

        /// <summary>
        /// Drops null subjects, drops the subject named Sex unless the user is over 15, and drops
        /// any name in Retired. It then orders liked subjects first, then Popular names, then
        /// Priority, then name; for example, an unliked Business at priority 1 comes before an
        /// unliked Travel at priority 9.
        /// </summary>
        public Subject[] GetSubjects() => Subjects.ExceptNull()
            .Where(x => x.Name != "Sex" || UserSession.Current.Age > 15)
            .Except(x=> Retired.Contains(x.Name)).OrderByDescending(x => x.IsLiked)
            .ThenByDescending(x => Popular.Contains(x.Name))
            .ThenByDescending(x => x.Priority)
            .ThenBy(x => x.Name)
            .ToArray();

        public override string ToString() => string.Format("{0} ({1})", Name, Subjects.Count);
    }
}
