// Local replacement of the app's back-end services and CDN: an ASP.NET Core app on 127.0.0.1. The CDN
// files come from the sample content in Content/; the services keep their data in memory and in a state file, if given.
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace Server;

public static class Program
{
    public static void Main(string[] args)
    {
        var app = Build(args.FirstOrDefault() ?? "http://127.0.0.1:0", args.ElementAtOrDefault(1));
        app.Run();
    }

    /// <summary>Builds the server on the given loopback address; call StartAsync to start it. The services keep their state in stateFile, if given.</summary>
    public static WebApplication Build(string url, string stateFile = null)
    {
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls(url);
        builder.Logging.ClearProviders();
        var app = builder.Build();
        var content = new Content();
        var services = new Services(content, stateFile);
        // Requests that find nothing are written out, so that a URL the app calls and the server lacks shows.
        app.Use(async (context, next) =>
        {
            await next();
            if (context.Response.StatusCode == 404) Console.WriteLine($"[server] 404 {context.Request.Method} {context.Request.Path}{context.Request.QueryString}");
            services.Save();
        });
        Cdn.Map(app, content);
        services.Map(app);
        return app;
    }

    internal static IResult Json(object value) => Results.Text(JsonSerializer.Serialize(value), "application/json");

    internal static IResult Gz(string text) => Results.Bytes(Gzip(Encoding.UTF8.GetBytes(text)), "application/gzip");

    internal static byte[] Gzip(byte[] data)
    {
        using var output = new MemoryStream();
        using (var zip = new GZipStream(output, CompressionLevel.Fastest)) zip.Write(data);
        return output.ToArray();
    }

    internal static string BaseUrl(HttpRequest request) => $"{request.Scheme}://{request.Host}";

    internal static async Task<string> Body(HttpRequest request) => await new StreamReader(request.Body).ReadToEndAsync();
}

/// <summary>The sample content files in Content/, read once.</summary>
class Content
{
    static readonly string Root = Path.Combine(AppContext.BaseDirectory, "Content");

    public static string Text(string file) => File.ReadAllText(Path.Combine(Root, file));
    public static byte[] Bytes(string file) => File.ReadAllBytes(Path.Combine(Root, file));

    /// <summary>Word content (the app's WordContent shape) with the word's ID, Rank and WordText.</summary>
    public readonly JsonArray Words = JsonNode.Parse(Text("words.json")).AsArray();
    /// <summary>Categories bundle, subjects by "subject-{category}-{id}", sense translations by language.</summary>
    public readonly JsonNode Categories = JsonNode.Parse(Text("categories.json")),
        Subjects = JsonNode.Parse(Text("subjects.json")), Translations = JsonNode.Parse(Text("translations.json"));

    public JsonNode Word(string idOrText) => Words.FirstOrDefault(x => x["ID"].ToString() == idOrText || x["WordText"].ToString().Equals(idOrText, StringComparison.OrdinalIgnoreCase));

    /// <summary>The ID of the word that has the given sense.</summary>
    public int? WordOfSense(string senseId) => Words.FirstOrDefault(x => x["Senses"].AsArray().Any(s => s["id"].ToString() == senseId))?["ID"].GetValue<int>();
}

/// <summary>
/// The CDN files the app downloads, under the base URLs of the app's configured endpoint set
/// ("/cdn", "/images", "/speech", "/content", ...). Gzipped files are made from the plain samples.
/// </summary>
static class Cdn
{
    static readonly Dictionary<string, string> MediaTypes = new()
    {
        [".jpg"] = "image/jpeg", [".jpeg"] = "image/jpeg", [".png"] = "image/png", [".webp"] = "image/png", [".gif"] = "image/png",
        [".mp3"] = "audio/mpeg", [".mp4"] = "video/mp4"
    };

    public static void Map(WebApplication app, Content content)
    {
        app.MapGet("/cdn/Flags.txt", () => Results.Text(Content.Text("Flags.txt")));
        app.MapGet("/cdn/subjects/schema{schema}/{version}/{file}.gz", (string file) =>
            file == "categories" ? Program.Gz(content.Categories.ToJsonString()) :
            content.Subjects[file] is JsonNode subject ? Program.Gz(subject.ToJsonString()) : Results.NotFound());
        app.MapGet("/cdn/translate-ui/{language}.tsv", (string language) => Results.Text(Content.Text("translate-ui.tsv").Split('\n')
            .Select(x => x.TrimEnd('\r').Split('\t')).Where(x => x.Length == 3 && x[0] == language).Select(x => x[1] + "\t" + x[2] + "\n").Aggregate("", string.Concat)));
        app.MapGet("/cdn/translations/v6/{language}.json.gz", (string language) =>
            content.Translations[language] is JsonNode x ? Program.Gz(x.ToJsonString()) : Results.NotFound());
        app.MapGet("/cdn/news/{word}.dat", () => Program.Gz("[]"));
        app.MapGet("/images/verified-v2.txt.gz", () => Program.Gz(Content.Text("verified-images.txt")));
        app.MapGet("/images/verified-videos-v3.txt.gz", () => Program.Gz(Content.Text("verified-videos.txt")));
        app.MapGet("/ads/VerifiedAdsV1.json", (HttpRequest r) => Results.Text(Content.Text("ads.json").Replace("{base}", Program.BaseUrl(r)), "application/json"));
        app.MapGet("/content/v2024-1-18/{id}.gz", (string id) => content.Word(id) is JsonNode x ? Program.Gz(x.ToJsonString()) : Results.NotFound());
        app.MapGet("/content/definitions/v20/{word}.gz", (string word) =>
        {
            // "Words{n}k" is the bundle of ranks (n-1)*1000 to n*1000-1; any other name is one word.
            var bundle = Regex.Match(word, "^Words(\\d+)k$");
            if (!bundle.Success) return content.Word(word) is JsonNode x ? Program.Gz(x.ToJsonString()) : Results.NotFound();
            var n = int.Parse(bundle.Groups[1].Value);
            return Program.Gz(new JsonArray(content.Words.Where(x => x["Rank"].GetValue<int>() / 1000 + 1 == n).Select(x => x.DeepClone()).ToArray()).ToJsonString());
        });
        app.MapGet("/speech/words/all/{accent}/{gender}/_assessment-bundle.zip", () =>
        {
            using var output = new MemoryStream();
            using (var zip = new ZipArchive(output, ZipArchiveMode.Create))
                foreach (var word in content.Words)
                    using (var entry = zip.CreateEntry($"{word["ID"]}.mp3").Open()) entry.Write(Content.Bytes("sample.mp3"));
            return Results.Bytes(output.ToArray(), "application/zip");
        });
        // Text to speech: the service answers with the URL of the sound it made.
        app.MapGet("/voice/{**phrase}", (HttpRequest r, string phrase) => Results.Text($"{Program.BaseUrl(r)}/speech/voice/{Hash(phrase)}.mp3"));
        // Tip pictures: the service answers with the URL of the picture it made for the (encrypted) example.
        app.MapGet("/images/tips", (HttpRequest r, string @for) => Results.Text($"{Program.BaseUrl(r)}/images/tips/{Hash(@for)}.webp"));
        app.MapGet("/cdn/animation/{**file}", () => Results.Text("{\"v\":\"5.7.4\",\"fr\":30,\"ip\":0,\"op\":30,\"w\":100,\"h\":100,\"layers\":[]}", "application/json"));
        app.MapGet("/photovotes/batch", () => Program.Json(Content.Text("verified-images.txt").Split('\n').Select(x => content.WordOfSense(x.Split(',')[0])).OfType<int>().ToArray()));
        // Pictures, sounds and videos (word images, pronunciations, guides, scenarios, ads, photos): one sample file of each kind.
        app.MapFallback("{**path}", (HttpRequest r) => Media(r) ?? Results.NotFound());
    }

    public static IResult Media(HttpRequest r) => r.Method == "GET" && MediaTypes.TryGetValue(Path.GetExtension(r.Path.Value), out var type)
        ? Results.Bytes(Content.Bytes("sample" + (type.StartsWith("image") ? ".png" : Path.GetExtension(r.Path.Value))), type) : null;

    public static string Hash(string text) => Convert.ToHexString(System.Security.Cryptography.SHA1.HashData(Encoding.UTF8.GetBytes(text ?? "")))[..12].ToLowerInvariant();
}
