/*
 * Describes who an ad is aimed at and reads it from a JSON string value that itself holds the
 * target object. The converter only reads; writing throws.
 */
using Newtonsoft.Json;
using Olive;
using System;

namespace Domain
{
    public class AdTarget
    {
        public int? AgeFrom { get; set; }
        public int? AgeTo { get; set; }
        public string Countries { get; set; }

        public string NativeLanguages { get; set; }
    }

    class AdTargetConverter : JsonConverter<AdTarget>
    {
        public override AdTarget ReadJson(JsonReader reader, Type objectType, AdTarget existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Empty or non-string token values give no target.
            if ((reader.Value as string).IsEmpty()) return null;
            return reader.Value.As<string>().DeserializeJson<AdTarget>();
        }

        public override void WriteJson(JsonWriter writer, AdTarget value, JsonSerializer serializer) => throw new NotSupportedException();
    }
}
