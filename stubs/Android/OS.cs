// Stand-in for .NET for Android's Android.OS.Bundle: a plain key/value map.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle
    {
        readonly Dictionary<string, object> Values = new();

        public void PutString(string key, string value) => Values[key] = value;

        public string GetString(string key) => Values.TryGetValue(key, out var value) ? value as string : null;

        public ICollection<string> KeySet() => Values.Keys;
    }
}
