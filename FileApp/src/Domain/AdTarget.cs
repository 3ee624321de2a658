/*
 * Audience filter for an ad: an age range, plus countries and native languages held as plain text.
 */
using Newtonsoft.Json;

namespace Domain
{
    class AdTarget
    {
        public int? AgeFrom { get; set; }
        public int? AgeTo { get; set; }
        public string Countries { get; set; }
        public string NativeLanguages { get; set; }
    }
}
