/*
 * Describes a scenario character loaded from JSON and derives presentation values from its Name
 * and Role: an image address, a voice string for speech, and short phrases. GetVoice looks the
 * Name up in the shared Voices table. It appends pitch and rate as comma-separated fields only
 * when they differ from the defaults. Scenarios links challenges and conversation answers to these
 * objects and picks friends by the exact Role text 'your friend'.
 */
using Newtonsoft.Json;
using Olive;
using System.Collections.Generic;

namespace Domain
{
    public partial class Scenarios
    {
        public class Person
        {
            /// <summary>
            /// The short JSON keys must match the embedded scenario data. Name also keys the Voices
            /// table and the lowercased image file name, so it must be set before those members are
            /// used.
            /// </summary>
            [JsonProperty("n")] public string Name { get; set; }
            [JsonProperty("r")] public string Role { get; set; }
            [JsonProperty("g")] public string Gender { get; set; }

            /// <summary>
            /// Deserialized from the data, but GetVoice reads neither this nor UsaVoice; it uses
            /// only the Voices table.
            /// </summary>
            [JsonProperty("gb")]
            public string GbVoice { get; set; }

            [JsonProperty("us")]
            public string UsaVoice { get; set; }

            /// <summary>
            /// Concatenates the endpoint configured under 'cdn' with a path built from the
            /// lowercased Name. For Name 'Cheryl' the result ends in
            /// '/scenarios/people/cheryl.webp'. ToLower uses the current culture.
            /// </summary>
            public string ImageUrl() => SolveRio.ConfiguredEndpoints.Of("cdn", "https://cdn.example") + "/scenarios/people/" + Name.ToLower() + ".webp";

            public string GetVoice(double pitch = 0, double rate = 0.9)
            {
                // The lookup is by exact, case-sensitive Name. An unknown name yields an empty
                // string, the same as a name that the table maps to an empty string.
                if (!Voices.TryGetValue(Name, out var result))
                    return "";

                // This is an exact comparison with the parameter defaults, so a call without
                // arguments returns the bare voice id. Any other pair of values adds both fields,
                // even pitch 0 with rate 1.
                if (pitch == 0 && rate == 0.9)
                    return result;

                // Minus signs in the pitch become 'n', while the rate is left as formatted. For
                // 'Cheryl' with pitch -2 and rate 1 the result is 'en-GB-Neural2-A,n2,1'. Both
                // numbers are formatted by double.ToString() with the current culture.
                return result + "," + pitch.ToString().Replace("-", "n") + "," + rate.ToString();
            }

            /// <summary>
            /// Gives 'Cheryl is your friend' for Name 'Cheryl' and Role 'your friend'. Challenge
            /// prompts embed this sentence.
            /// </summary>
            public string Statement() => Name + " is " + Role;

            /// <summary>
            /// Only the role is lowercased: Name 'Cheryl' with Role 'Your Friend' gives 'Cheryl,
            /// your friend'. Challenge.Party exposes this text.
            /// </summary>
            public override string ToString() => Name + ", " + Role.ToLower();

            /// <summary>
            /// A static table shared by every Person, mapping a character Name to a voice id;
            /// several names share one id. The dictionary uses the default ordinal comparer, so
            /// keys must match Person.Name exactly, including case.
            /// </summary>
            public static readonly IDictionary<string, string> Voices = new Dictionary<string, string> {
                { "Cheryl", "en-GB-Neural2-A" },
                { "Ella", "en-GB-Neural2-A" },
                { "Brenda", "en-GB-Wavenet-C" },
                { "Jasmine", "en-GB-Wavenet-C" },
                { "Martin", "en-GB-Neural2-C" },
                { "Ava", "en-GB-Neural2-C" },
                { "Rachel", "en-GB-Neural2-C" },
                { "Joseph", "en-GB-Neural2-B" },
                { "Edward", "en-GB-Neural2-B" },
                { "Justin", "en-GB-News-M" },
                { "Charles", "en-GB-News-M" },
                { "Carol", "en-GB-News-G" },
                { "Kimberly", "en-GB-News-G" },
                { "Michael", "en-US-News-M" },
                { "Anthony", "en-US-News-M" },
                { "Margaret", "en-GB-News-H" },
                { "Donna", "en-GB-News-H" },
                { "Nicole", "en-GB-News-H" },
                { "Olivia", "en-GB-Neural2-F" },
                { "Karen", "en-GB-Neural2-F" },
                { "Emily", "en-GB-Neural2-F" },
                { "Ashley", "en-US-Standard-F" },
                { "Shirley", "en-US-Standard-F" },
                { "Scott", "en-GB-Neural2-D" },
                { "Patricia", "" },
                { "Sofia", "" },
                { "Anna", "en-GB-News-I" },
                { "Thomas", "en-US-Standard-J" },
                { "Gabriel", "en-US-Standard-J" },
                { "Rebecca", "" },
                { "Avery", "" },
                { "Andrea", "en-US-Neural2-G" },
                { "Susan", "en-US-Neural2-G" },
                { "Hunter", "en-GB-News-J" },
                { "George", "en-GB-News-J" },
                { "Helen", "en-GB-Wavenet-A" },
                { "Denise", "en-GB-Wavenet-A" },
                { "Caleb", "en-GB-Wavenet-B" },
                { "Isaac", "en-GB-Wavenet-B" },
                { "Julian", "en-GB-News-K" },
                { "James", "en-GB-News-K" },
                { "Kevin", "en-GB-News-L" },
                { "John", "en-GB-News-L" },
                { "Lucas", "en-US-News-N" },
                { "Cameron", "en-US-News-N" },
                { "Amy", "en-GB-Standard-A" },
                { "Julia", "en-GB-Standard-A" },
                { "Sebastian", "en-GB-Standard-B" },
                { "Austin", "en-GB-Standard-B" },
                { "Hudson", "en-US-Standard-I" },
                { "Paul", "en-US-Standard-I" },
                { "Amber", "en-US-Standard-G" },
                { "Evelyn", "en-US-Standard-G" },
                { "Lisa", "en-US-Standard-H" },
                { "Emma", "en-US-Standard-H" },
                { "Frank", "en-GB-Standard-D" },
                { "Daniel", "en-GB-Standard-D" },
                { "Christian", "en-GB-Standard-D" },
                { "Addison", "en-GB-Standard-C" },
                { "Kathleen", "en-GB-Standard-C" },
                { "Charlotte", "en-US-News-L" },
                { "Sharon", "en-US-News-L" },
                { "Carter", "en-GB-Wavenet-D" },
                { "Alexander", "en-GB-Wavenet-D" },
                { "Patrick", "en-GB-Wavenet-D" },
                { "Eli", "en-US-Neural2-J" },
                { "Zachary", "en-US-Neural2-J" },
                { "Alice", "en-US-Standard-E" },
                { "Jayden", "en-US-Neural2-A" },
                { "Shawn", "en-US-Neural2-A" },
                { "Heather", "en-GB-Standard-F" },
                { "Sarah", "en-GB-Standard-F" },
                { "Chloe", "en-GB-Wavenet-F" },
                { "Pamela", "en-GB-Wavenet-F" },
                { "Mary", "en-GB-Wavenet-F" },
                { "Danielle", "en-US-News-K" },
                { "Carolyn", "en-US-News-K" },
                { "Madison", "en-US-Neural2-H" },
                { "Scarlett", "en-US-Neural2-H" },
                { "Steven", "en-US-Neural2-I" },
                { "Jeffrey", "en-US-Neural2-I" },
                { "Greg", "en-US-Neural2-I" },
                { "Logan", "en-US-Studio-M" },
                { "Wyatt", "en-US-Studio-M" },
                { "Jacob", "en-US-Studio-M" },
                { "Brian", "en-US-Neural2-D" },
                { "Benjamin", "en-US-Neural2-D" },
                { "Hannah", "en-US-Neural2-F" },
                { "Laura", "en-US-Neural2-F" },
                { "Janice", "en-US-Neural2-F" },
                { "Melissa", "en-US-Neural2-C" },
                { "Linda", "en-US-Neural2-E" },
                { "Stephen", "en-US-Wavenet-J" },
                { "Jeremiah", "en-US-Wavenet-J" },
                { "Luke", "en-US-Wavenet-I" },
                { "Ryan", "en-US-Wavenet-I" },
                { "Marie", "en-US-Wavenet-H" },
                { "Natalie", "en-US-Wavenet-H" },
                { "Elijah", "en-US-Standard-B" },
                { "Ethan", "en-US-Standard-B" },
                { "Michelle", "en-US-Standard-C" },
                { "Barbara", "en-US-Standard-C" },
                { "Jerry", "en-US-Standard-D" },
                { "Kenneth", "en-US-Standard-D" },
                { "Owen", "en-US-Standard-D" },
                { "Amanda", "en-US-Studio-O" },
                { "Lily", "en-US-Studio-O" },
                { "Dennis", "en-US-Polyglot-1" },
                { "Ronald", "en-US-Polyglot-1" },
                { "Raymond", "en-US-Standard-A" },
                { "Oliver", "en-US-Standard-A" },
                { "Betty", "en-US-Wavenet-E" },
                { "Angel", "en-US-Wavenet-A" },
                { "Jonathan", "en-US-Wavenet-A" },
                { "Mark", "en-US-Wavenet-B" },
                { "Matthew", "en-US-Wavenet-B" },
                { "Joan", "en-US-Wavenet-G" },
                { "Kathy", "en-US-Wavenet-G" },
                { "Elizabeth", "en-US-Wavenet-F" },
                { "Sandra", "en-US-Wavenet-F" },
                { "Nancy", "en-US-Wavenet-F" },
                { "Jackson", "en-US-Wavenet-D" },
                { "Brandon", "en-US-Wavenet-D" },
                { "Dorothy", "en-US-Wavenet-C" }

            };
        }
    }
}
