// Stand-in for Zebble's app links: the links (urls) the app is opened with, handed to the app's handler.
// A link "<prefix>name/value" gives Name "name" and Value "value"; without '/' the whole rest is the Name.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zebble.AppLinks
{
    public class Data
    {
        public string Url { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}

/// <summary>The app links entry point (found by every file, as Zebble's AppLinks is).</summary>
public static class AppLinks
{
    public class Data : Zebble.AppLinks.Data { }

    static Action<List<Data>> Handler;
    static string[] Prefixes = Array.Empty<string>();

    /// <summary>Gives the links that start with one of the prefixes to the handler.</summary>
    public static void Configure(Action<List<Data>> handler, params string[] prefixes)
    {
        Handler = handler;
        Prefixes = prefixes ?? Array.Empty<string>();
    }

    /// <summary>Opens the app with the link (as the phone does when the user follows it).</summary>
    public static Task Open(string url)
    {
        var prefix = Prefixes.FirstOrDefault(x => url?.StartsWith(x, StringComparison.OrdinalIgnoreCase) == true);
        if (prefix is null || Handler is null) return Task.CompletedTask;

        var rest = url.Substring(prefix.Length);
        var slash = rest.IndexOf('/');
        var data = new Data { Url = url, Name = slash < 0 ? rest : rest.Substring(0, slash), Value = slash < 0 ? null : rest.Substring(slash + 1) };
        Handler(new List<Data> { data });
        return Task.CompletedTask;
    }
}
