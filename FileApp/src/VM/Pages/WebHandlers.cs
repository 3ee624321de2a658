/*
 * Keeps a static table of handlers keyed by URL path or host, and finds the handler for a URL so a
 * page can run code instead of loading that address.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Olive;

namespace VM.Pages
{
    internal static class WebHandlers
    {
        static readonly Dictionary<string, Func<string, Task>> Cache = new();

        /// <param name="path">Lower Case minus the host name</param>
        public static void Register(string path, Func<string, Task> launcher) => RegisterAll((path, launcher));

        public static void RegisterAll(params (string path, Func<string, Task> launcher)[] items)
            => items.Do(kvp => Cache.TryAdd(kvp.path, kvp.launcher));

        public static Func<string, Task> Match(string url)
        {
            // The path is tried first: a URL with path /help/faq looks up "help/faq", then falls
            // back to its host name.
            var result = Cache.GetOrDefault(url.AsUri().LocalPath.TrimStart("/"));
            return result ?? Cache.GetOrDefault(url.AsUri().Host);
        }
    }
}
