/*
 * Thread-safe store from a note key to its notes. The last note in the array counts as the current
 * one.
 */
using Olive;
using System.Linq;
using System.Collections.Concurrent;

namespace Domain;

class UserNotes : ConcurrentDictionary<string, string[]>
{
    public string TryGetNote(string key)
    {
        if (!TryGetValue(key, out var notes))
            return string.Empty;

        // An empty array gives null, not the empty string returned when the key is missing.
        return notes.LastOrDefault();
    }

    public void TryAddNote(string key, string keyNote)
    {
        if (!TryGetValue(key, out var notes))
        {
            TryAdd(key, new[] { keyNote });
            return;
        }

        // Distinct keeps the first copy of a note, so re-adding "a" to ["a","b"] leaves ["a","b"]
        // and "b" stays the latest.
        this[key] = notes.Append(keyNote).Distinct().ToArray();
    }

    public bool TryDeleteNote(string key, string keyNote)
    {
        if (!TryGetValue(key, out var notes))
            return false;

        this[key] = notes.Distinct().Except(keyNote).ToArray();
        return true;
    }
}
