/*
 * Describes English proficiency levels and how each one maps to a starting point in a
 * frequency-ranked word range. LanguageLevel serves as its own JSON converter, so a level is
 * stored as its Key alone. On reading, the key is resolved back to the shared instance in
 * LanguageLevels.All, or to Unknown when there is no match. LanguageLevels holds those shared
 * instances and maps any detailed level onto the four common categories by Ratio.
 */
using System;
using System.Linq;
using Olive;
using Newtonsoft.Json;

namespace Domain
{
    /// <summary>
    /// Pointing the converter attribute at the class itself makes every serialized LanguageLevel a
    /// bare key string instead of an object.
    /// </summary>
    [JsonConverter(typeof(LanguageLevel))]
    public class LanguageLevel : JsonConverter<LanguageLevel>
    {
        public string Key { get; set; }
        public string Title { get; set; }
        public string Class { get; set; }
        public string Description { get; set; }
        public double Ratio { get; set; }
        public string Icon { get; set; }

        /// <summary>
        /// Compared by key rather than by reference, so a copy with Key "Native" also counts as
        /// native.
        /// </summary>
        public bool IsNative { get => Key == LanguageLevels.Native.Key; }

        public override int GetHashCode() => Key.GetHashCode();

        /// <summary>
        /// Equality and hashing use Key only, matching how ReadJson restores levels by key.
        /// </summary>
        public override bool Equals(object obj) => obj is LanguageLevel other && other.Key == Key;

        public override string ToString() => Key;

        #region JSON conversion
        /// <summary>
        /// A null level is written as a JSON null value.
        /// </summary>
        public override void WriteJson(JsonWriter writer, LanguageLevel value, JsonSerializer serializer) => writer.WriteValue(value?.Key);

        public override LanguageLevel ReadJson(JsonReader reader, Type objectType, LanguageLevel existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Unknown is not in All, so a stored "Unknown" also resolves through the fallback to
            // the shared Unknown instance. That keeps reference comparisons against
            // LanguageLevels.Unknown working after a round trip.
            return LanguageLevels.All.FirstOrDefault(x => x.Key == (string)reader.Value) ?? LanguageLevels.Unknown;
        }
        #endregion

        /// <summary>
        /// Ratio scales a range of 8000 and is rounded down to a multiple of 100, plus one. Ratio
        /// 0.5 gives 4000 and returns 4001, and Beginner's 0 returns 1.
        /// </summary>
        public int RecommendedDiscoveryFrom() => (int)(Ratio * 8000).RoundDownToNearest(100) + 1;

        /// <summary>
        /// 0-99 = 0, 100-199 = 1, etc.
        /// </summary>
        public int RecommendedRangeIndex() => RecommendedDiscoveryFrom() / 100;
    }

    public static class LanguageLevels
    {
        public static LanguageLevel Native = new LanguageLevel { Key = "Native", Title = "Native English speaker", Ratio = 0.9 };
        public static LanguageLevel Unknown = new LanguageLevel { Key = "Unknown", Title = "Unknown", Ratio = 0.1 };

        public static LanguageLevel Proficient = new LanguageLevel { Key = "Proficient", Title = "Proficient", Class = "C2", Ratio = 0.8, Description = "I'm completely fluent." };
        public static LanguageLevel Advanced = new LanguageLevel { Key = "Advanced", Title = "Advanced", Class = "C1", Ratio = 0.7, Description = "I'm relatively fluent." };
        public static LanguageLevel UpperIntermediate = new LanguageLevel { Key = "UpperIntermediate", Title = "Upper Intermediate", Class = "B2", Ratio = 0.6, Description = "I can discuss any topic." };
        public static LanguageLevel PreIntermediate = new LanguageLevel { Key = "PreIntermediate", Title = "Pre Intermediate", Class = "A2", Ratio = 0.4, Description = "I understand simple every-day things." };
        public static LanguageLevel Elementary = new LanguageLevel { Key = "Elementary", Title = "Elementary", Class = "A1", Ratio = 0.2, Description = "I know a few basic phrases." };

        public static LanguageLevel Fluent = new LanguageLevel { Key = "Fluent", Title = "Fluent", Ratio = 0.8, Icon = "level4", Class = "C1-C2", Description = "Speaks and understands effortlessly." };
        public static LanguageLevel Intermediate = new LanguageLevel { Key = "Intermediate", Title = "Intermediate", Ratio = 0.5, Icon = "level3", Class = "B1-B2", Description = "Conversational with occasional help." };
        public static LanguageLevel Basic = new LanguageLevel { Key = "Basic", Title = "Basic", Ratio = 0.2, Icon = "level2", Class = "A1-A2", Description = "Fundamental vocabulary & grammar." };
        public static LanguageLevel Beginner = new LanguageLevel { Key = "Beginner", Title = "Beginner", Icon = "level1", Class = "A0-A1", Ratio = 0, Description = "Just starting to learn." };

        /// <summary>
        /// Unknown is left out of this list, so ReadJson reaches it only through its fallback.
        /// </summary>
        public static readonly LanguageLevel[] All = new[]
        {
            Native, Fluent, Proficient, Advanced, UpperIntermediate, Intermediate, PreIntermediate, Elementary, Basic,  Beginner
        };

        /// <summary>
        /// Kept with no two entries sharing a Ratio, so MapToCommonCategory's descending pick is
        /// unambiguous.
        /// </summary>
        public static readonly LanguageLevel[] Common = new[]
        {
           Fluent, Intermediate, Basic, Beginner
        };

        public static LanguageLevel MapToCommonCategory(this LanguageLevel level)
        {
            // Checked first because Unknown's Ratio of 0.1 would otherwise map to Beginner. This
            // is a reference comparison, which holds for the shared instance that ReadJson
            // returns.
            if (level == LanguageLevels.Unknown) return Unknown;
            // The result is the highest common level whose Ratio does not exceed the given one.
            // UpperIntermediate (0.6) maps to Intermediate (0.5), Native (0.9) to Fluent, and
            // Elementary (0.2) to Basic.
            return Common.OrderByDescending(q => q.Ratio).FirstOrDefault(q => q.Ratio <= level.Ratio);
        }
    }
}
