/*
 * Holds one ad record read from a JSON list and filters that list down to the ads that can be
 * shown now to the current user. ParseAll deserializes the whole array. It then keeps only entries
 * that have a video URL, whose date window includes the present, and whose optional Target accepts
 * the session user's native language, age and country.
 */
using Newtonsoft.Json;
using Olive;
using System;
using System.Linq;

namespace Domain
{
    public class AdData
    {
        public string ID { get; set; }
        public AdType Type { get; set; }
        public string Company { get; set; }

        [JsonProperty("CompanyLogoURL")]
        public string CompanyLogoUrl { get; set; }
        public string ButtonText { get; set; }
        public string Subtitle { get; set; }
        public string Comment { get; set; }

        [JsonProperty("VideoURL")]
        public string Url { get; set; }
        public string VideoName { get; set; }
        public string FromDate { get; set; }
        public string ToDate { get; set; }

        public bool IsImage { get; set; }

        /// <summary>
        /// The target arrives as a JSON string that holds a nested object, so a custom converter
        /// parses it. An empty string yields no target, which Matches treats as open to everyone.
        /// </summary>
        [JsonConverter(typeof(AdTargetConverter))]
        public AdTarget Target { get; set; }

        public string TargetUrl { get; set; }

        public int VisitCount { get; set; }

        public static AdData[] ParseAll(string json)
        {
            return json.DeserializeJson<System.Collections.Generic.List<AdData>>().Where(Matches).ToArray();
        }

        static bool Matches(AdData data)
        {
            if ((data?.Url).IsEmpty()) return false;

            // A missing date leaves the comparison null, so it never excludes the ad. Only a
            // FromDate in the future or a ToDate in the past does.
            if (data.FromDate?.To<DateTime?>()?.IsInTheFuture() == true) return false;
            if (data.ToDate?.To<DateTime?>()?.IsInThePast() == true) return false;

            return CheckTarget(data.Target);

            bool CheckTarget(AdTarget target)
            {
                if (target == null) return true;
                if (!CheckNativeLanguage()) return false;
                if (!CheckAge()) return false;
                if (!CheckCountry()) return false;
                return true;

                bool CheckNativeLanguage()
                {
                    if (target.NativeLanguages.IsEmpty()) return true;
                    // NativeLanguages is a single string, so this tests whether the user's code
                    // occurs within it rather than matching list items.
                    return target.NativeLanguages.Contains(UserSession.Current.NativeLanguageCode, false);
                }

                bool CheckAge()
                {
                    // A user with no known age passes. Each bound is checked only when present, so
                    // AgeFrom 18 with an age of 16 fails, while a missing AgeTo sets no upper
                    // limit.
                    if (UserSession.Current.Age == null) return true;
                    if (target.AgeFrom != null & UserSession.Current.Age < target.AgeFrom) return false;
                    if (target.AgeTo != null & UserSession.Current.Age > target.AgeTo) return false;
                    return true;
                }

                bool CheckCountry()
                {
                    if (target.Countries.IsEmpty()) return true;
                    return target.Countries.Contains(UserSession.Current.CountryCode);
                }
            }
        }
    }
}
