// Stand-in for Olive's Config: reads the app's settings from appsettings.json beside the program
// (flat dotted keys); an environment variable named like the key with '.' as "__" wins over the file.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Olive
{
    public static class Config
    {
        static Dictionary<string, string> fileSettings;

        static Dictionary<string, string> FileSettings => fileSettings ??= Load();

        static Dictionary<string, string> Load()
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var file = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
            if (File.Exists(file)) Flatten(JObject.Parse(File.ReadAllText(file)), null, result);
            return result;
        }

        static void Flatten(JObject json, string prefix, Dictionary<string, string> result)
        {
            foreach (var property in json.Properties())
            {
                var key = !string.IsNullOrEmpty(prefix) ? prefix + "." + property.Name : property.Name;
                if (property.Value is JObject child) Flatten(child, key, result);
                else if (property.Value.Type != JTokenType.Null) result[key] = property.Value.ToString();
            }
        }

        /// <summary>The setting's text, or the default where it is not set.</summary>
        public static string Get(string key, string defaultValue = null)
        {
            var fromEnvironment = Environment.GetEnvironmentVariable(key.Replace(".", "__"));
            if (fromEnvironment != null) return fromEnvironment;
            return FileSettings.TryGetValue(key, out var value) ? value : defaultValue;
        }

        /// <summary>The setting converted to T, or the default where it is not set.</summary>
        public static T Get<T>(string key, T defaultValue = default)
        {
            var text = Get(key);
            return text.IsEmpty() ? defaultValue : text.To<T>();
        }
    }
}
