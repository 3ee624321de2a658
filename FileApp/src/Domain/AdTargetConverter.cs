/*
 * Reads an ad target stored as a JSON string inside the surrounding JSON and parses that string as
 * a separate document; writing is not supported.
 */
using Newtonsoft.Json;
using System;
using Olive;

namespace Domain
{
    class AdTargetConverter : JsonConverter<AdTarget>
    {
        public override AdTarget ReadJson(JsonReader reader, Type objectType, AdTarget existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            var json = reader.Value as string;
            // A missing, empty or non-string token value yields no target.
            if (json.IsEmpty()) return null;

            return json.DeserializeJson<AdTarget>();
        }

        public override void WriteJson(JsonWriter writer, AdTarget value, JsonSerializer serializer) => throw new NotSupportedException();
    }
}
