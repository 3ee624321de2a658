// The app's back-end services, kept in memory and, when a state file is given, in that file across starts: accounts and e-mail login with a PIN (written to this
// program's output instead of an e-mail), tokens, friends, ranking, custom lists, notes and
// translations merge, queue messages (feedback, user files, votes), subscription queries (never
// subscribed, no free-Pro link accepted), certificates and a plain stand-in for the AI chat.
using System.Collections.Concurrent;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using static Server.Program;

namespace Server;

class Account
{
    public string UserId, Email, Ticket, Handle, AppleId, FirstName, Country, UserFile, ProgressReport = "none";
    public DateTime DateAdded = DateTime.UtcNow;
    public int[] Known = [], Unknown = [];
    public HashSet<string> Follows = new();
    /// <summary>The e-mails the user added to the account in the settings, beside the one it was made with.</summary>
    public HashSet<string> Emails = new();
    [System.Text.Json.Serialization.JsonIgnore] public JsonNode File => UserFile == null ? null : Services.ParseUserFile(UserFile);
}

class Services(Content content, string stateFile = null)
{
    ConcurrentDictionary<string, Account> Accounts = new();
    readonly ConcurrentDictionary<string, string> Pins = new(), Tokens = new();
    ConcurrentDictionary<string, byte[]> UserFiles = new(), Photos = new();
    ConcurrentQueue<(string Queue, JsonNode Message)> Queue = new();
    int LastHandle;

    record State(ConcurrentDictionary<string, Account> Accounts, ConcurrentDictionary<string, byte[]> UserFiles,
        ConcurrentDictionary<string, byte[]> Photos, (string Queue, JsonNode Message)[] Queue, int LastHandle);
    static readonly JsonSerializerOptions StateOptions = new() { IncludeFields = true };

    /// <summary>Writes the accounts, user files, photos and queue to the state file (if any), so that a later start knows them.</summary>
    public void Save()
    {
        if (stateFile == null) return;
        lock (StateOptions)
        {
            File.WriteAllText(stateFile + ".tmp", JsonSerializer.Serialize(new State(Accounts, UserFiles, Photos, Queue.ToArray(), LastHandle), StateOptions));
            File.Move(stateFile + ".tmp", stateFile, overwrite: true);
        }
    }

    public void Map(WebApplication app)
    {
        if (stateFile != null && File.Exists(stateFile) && JsonSerializer.Deserialize<State>(File.ReadAllText(stateFile), StateOptions) is State state)
            (Accounts, UserFiles, Photos, Queue, LastHandle) = (state.Accounts, state.UserFiles, state.Photos, new(state.Queue), state.LastHandle);
        var sample = Account("sample-user");
        (sample.Email, sample.FirstName, sample.Handle, sample.Known) = ("sam@example.com", "Sam", "sam", [1, 2, 3]);

        // The auth service: its calls are relative to the auth base URL, so they are answered with and without "/auth".
        foreach (var auth in new[] { app.MapGroup("/auth"), app.MapGroup("") })
        {
            auth.MapGet("/api/bounce/{email}", () => Json(false));
            auth.MapPost("/api/v3/auth/claim-email", async (HttpRequest r) => Claim(await Read(r)));
            auth.MapPost("/api/v2/auth/validate-pin", async (HttpRequest r) => ValidatePin(await Read(r)));
            auth.MapPost("/api/v3/auth/google", async (HttpRequest r) =>
            {
                var args = await Read(r);
                var email = Get(args, "Email")?.ToLowerInvariant();
                return email == null ? Error("No e-mail was given.") : LogIn(ByEmail(email) ?? Register(args, email), args);
            });
            auth.MapPost("/api/v3/auth/apple", async (HttpRequest r) =>
            {
                var args = await Read(r);
                var appleId = Get(args, "AppleUserIdentifier");
                var account = Accounts.Values.FirstOrDefault(x => x.AppleId == appleId && appleId != null);
                if (account == null && Get(args, "Email") is string email) (account = ByEmail(email.ToLowerInvariant()) ?? Register(args, email.ToLowerInvariant())).AppleId = appleId;
                return account == null ? Json(null) : LogIn(account, args);
            });
            auth.MapPost("/api/v2/auth/latest-user-session/{userId}/{ticket}", (string userId, string ticket) =>
                Accounts.TryGetValue(userId, out var a) && a.Ticket == ticket ? Session(a) : Error("The session has expired."));
            auth.MapPost("/ext/authorize/{key}/{userId}/{ticket}", (string userId, string ticket) => Json(Valid(userId, ticket)));
            auth.MapPost("/api/v1/auth/push-notification/{action}/{token?}", () => Json(true));
            auth.MapGet("/opt/{userId}/progress-report", (string userId) => Json(Account(userId).ProgressReport));
            auth.MapGet("/opt/{userId}/progress-report/out", (string userId) => Json(Account(userId).ProgressReport = "none"));
            auth.MapGet("/opt/{userId}/progress-report/in/{type}", (string userId, string type) => Json(Account(userId).ProgressReport = type));
        }

        // Subscriptions: no purchase is ever made, so every user is unsubscribed.
        app.MapGet("/subs/token/{email}/{ticket}", (string email, string ticket) =>
        {
            var account = ByEmail(email.ToLowerInvariant());
            if (account == null || account.Ticket != ticket) return Error("Invalid ticket.");
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
            Tokens[token] = account.UserId;
            return Json(token);
        });
        app.MapGet("/subs/query/{userId}", (string userId) => Page("Subscription", $"No subscription was found for user {userId}."));
        app.MapGet("/stripe/price-list/{country}", () => Json(new[] { ("ProMonthly", 9.99m), ("ProAnnual", 59.99m), ("ProLife", 149.99m),
            ("EssentialMonthly", 4.99m), ("EssentialAnnual", 29.99m), ("EssentialLife", 79.99m) }.Select(x => new { ProductId = x.Item1, Price = x.Item2, Currency = "USD" })));
        app.MapPost("/billing/voucher/apply/{userId}/{code}", () => Json(null));
        app.MapPost("/billing/refresh", () => Json(Array.Empty<object>()));
        // Sync: the words known and to learn in the user file that the user's devices uploaded last.
        app.MapGet("/sync/aggregate/{version}/{userId}/{all}", (string userId) => Json(new { Account(userId).Known, Account(userId).Unknown }));

        // Friends: the handle of each user is also the referral code that invites them.
        app.MapPost("/referral/api/generate", async (HttpRequest r) => Json(Account(Value(await Body(r))).Handle));
        app.MapPost("/friends/invite/accept/{userId}/{code}", (string userId, string code) =>
        {
            if (ByHandle(code) is not Account inviter || inviter.UserId == userId) return Error("This invitation is not valid.");
            Account(userId).Follows.Add(inviter.Handle);
            inviter.Follows.Add(Account(userId).Handle);
            return Json(Details(inviter));
        });
        app.MapPost("/friends/follow/{userId}/{handle}", (string userId, string handle) => Json(ByHandle(handle) != null && Account(userId).Follows.Add(handle)));
        app.MapPost("/friends/unfollow/{userId}/{handle}", (string userId, string handle) => Json(Account(userId).Follows.Remove(handle)));
        app.MapPost("/friends/ban/{userId}/{handle}", (string userId, string handle) => Json(ByHandle(handle)?.Follows.Remove(Account(userId).Handle) == true));
        app.MapGet("/friends/v2/friends/{userId}", (string userId) => Json(Account(userId).Follows.Select(ByHandle).OfType<Account>().Select(Summary).ToArray()));
        app.MapGet("/friends/nearby/{userId}/{country?}", (string userId, string country) => Json(Accounts.Values
            .Where(x => x.UserId != userId && x.Email != null && (x.Country == null || country == null || x.Country.Equals(country, StringComparison.OrdinalIgnoreCase)))
            .Where(x => !Account(userId).Follows.Contains(x.Handle)).Select(Summary).ToArray()));
        app.MapGet("/friends/friend/{userId}/{handle}", (string handle) => ByHandle(handle) is Account a ? Json(Details(a)) : Results.NotFound());
        // No friend notifications are kept: none is ever waiting.
        app.MapGet("/friends/notifications/{userId}", () => Json(Array.Empty<object>()));

        // Ranking: the words of the given subjects, most frequent (lowest rank) first.
        app.MapGet("/personalize/freq/{ids}", (string ids) => Results.Text(string.Join(",", ids.Split('-')
            .SelectMany(id => content.Subjects.AsObject().Where(x => x.Key.EndsWith("-" + id)).SelectMany(x => x.Value["uw"].ToString().Split(',')))
            .Distinct().Select(content.Word).OfType<JsonNode>().OrderBy(x => x["Rank"].GetValue<int>()).Select(x => x["ID"]))));

        // A custom word list that a user shares: read from the user file they last uploaded.
        app.MapGet("/support/customList/getList/{handle}/{name}", (string handle, string name) =>
        {
            var line = (ByHandle(handle)?.File?["CustomSenseLists"]?.ToString() ?? "").Split('\n').Select(x => x.Trim().Split('|'))
                .FirstOrDefault(x => x.Length == 3 && (x[0] == name || x[1] == name));
            if (line == null) return Results.NotFound();
            var senses = line[2].Split(',', StringSplitOptions.RemoveEmptyEntries).Select(x => x.Split(':')).Where(x => x.Length == 2)
                .Select(x => (Sense: x[0], Word: content.Word(x[1]))).Where(x => x.Word != null)
                .ToDictionary(x => x.Sense, x => new { ID = x.Word["ID"].GetValue<int>(), Rank = x.Word["Rank"].GetValue<int>(), Text = x.Word["WordText"].ToString() });
            return Json(new { ID = line[0], Name = line[1], WordsSense = senses });
        });

        // Notes and translation votes arrive as queue messages; merging writes the user's files to the bucket.
        app.MapPut("/translate/merge/{userId}/{language}", (string userId, string language) => Json(Merge(userId, language)));
        app.MapGet("/user-translations/{file}", (string file) => UserFiles.TryGetValue(file, out var data) ? Results.Bytes(data, "application/gzip") : Results.NotFound());

        app.MapPost("/queue/{**name}", async (HttpRequest r, string name) =>
        {
            var text = await Body(r);
            if (r.HasFormContentType && Microsoft.AspNetCore.WebUtilities.QueryHelpers.ParseQuery(text).TryGetValue("MessageBody", out var body)) text = body;
            var message = Parse(text);
            Queue.Enqueue((name, message));
            Console.WriteLine($"[server] queue {name}: {(text.Length > 300 ? text[..300] + "..." : text)}");
            if (Get(message, "File") is string file && Get(message, "UserId") is string userId) Upload(Account(userId), file);
            return Json(true);
        });

        app.MapPost("/userphoto/{action}", async (HttpRequest r) =>
        {
            var args = await Read(r);
            var userId = Get(args, "UserId") ?? Get(args, "uid");
            if (userId == null || (Get(args, "Data") ?? Get(args, "photo")) is not string photo) return Error("No photo was given.");
            Photos[userId] = Convert.FromBase64String(photo);
            return Json("OK");
        });

        app.MapGet("/cert/GetId/{userId}", (string userId) => Results.Text(Hash(userId)));
        app.MapGet("/cert/{id}/me", (string id) => Page("Certificate", Accounts.Values.FirstOrDefault(x => Hash(x.UserId) == id) is Account a
            ? $"{a.FirstName ?? a.Handle} knows {a.Known.Length} words." : "No such certificate."));
        app.MapGet("/save", () => Results.Ok());

        app.MapGet("/chat/api/chat/chat", (string messages) => Results.Text(Chat(JsonNode.Parse(messages).AsArray())));

        // Machine translation stand-in: the sample UI translation of the text, else the text itself (gzipped base64 both ways).
        app.MapGet("/translate-text", (string to, string from) =>
        {
            var english = Unzip(from);
            var known = Content.Text("translate-ui.tsv").Split('\n').Select(x => x.TrimEnd('\r').Split('\t')).FirstOrDefault(x => x.Length == 3 && x[0] == to && x[1] == english);
            return Results.Text(Convert.ToBase64String(Gzip(Encoding.UTF8.GetBytes(known?[2] ?? english))));
        });
        // Speech to text stand-in: it cannot hear, so it says what it received.
        app.MapPost("/openai/v1/audio/transcriptions", async (HttpRequest r) =>
            Json(new { text = $"(stand-in) {(await r.ReadFormAsync()).Files.Sum(x => x.Length)} bytes of audio received" }));
        // Free-Pro links: no licence server checks them here, so none is accepted.
        app.MapGet("/subs/free/validate", () => Results.Text("We could not verify this link."));
        app.MapGet("/userfile/{**path}", () => Results.Ok());

        // Web pages the app opens in a browser or a web view; videos of the feature pages.
        foreach (var site in new[] { "website", "portal", "my", "beta", "video" })
            app.MapGet($"/{site}/{{**path}}", (HttpRequest r) => Cdn.Media(r) ?? Page(site, $"{r.Path}{r.QueryString}"));
    }

    IResult Claim(JsonNode args)
    {
        var email = Get(args, "NewEmail")?.Trim().ToLowerInvariant();
        if (email == null || !Regex.IsMatch(email, "^[^@\\s]+@[^@\\s]+\\.[^@\\s]+$")) return Error("Please enter a valid email address.");
        if (Get(args, "isLogin") == "true" && ByEmail(email) == null && SignedIn(Get(args, "OldUserId")) == null) return Error($"There is no account with {email}. Please sign up first.");
        var pin = Random.Shared.Next(1000, 10000).ToString();
        Pins[email] = pin;
        Console.WriteLine($"[server] e-mail to {email}: your PIN is {pin}");
        return Json(true);
    }

    IResult ValidatePin(JsonNode args)
    {
        var email = Get(args, "Email")?.Trim().ToLowerInvariant() ?? "";
        if (!Pins.TryGetValue(email, out var pin) || pin != Get(args, "EmailPin")?.Trim())
            return Error("Incorrect pin. Please enter the pin you received in the registration email.");
        Pins.TryRemove(email, out _);
        return LogIn(ByEmail(email) ?? AddEmail(SignedIn(Get(args, "UserId")), email) ?? Register(args, email), args);
    }

    /// <summary>The account of this user id when it has signed up with an e-mail, else null.</summary>
    Account SignedIn(string userId) => userId != null && Accounts.TryGetValue(userId, out var account) && account.Email != null ? account : null;

    /// <summary>A signed-in user adds another e-mail to the account, with which it can log in too.</summary>
    static Account AddEmail(Account account, string email) => account?.Emails.Add(email) == true ? account : null;

    /// <summary>A new account for the e-mail: the device's anonymous user becomes it, unless that user already has an e-mail.</summary>
    Account Register(JsonNode args, string email)
    {
        var account = Account(Get(args, "UserId") ?? Guid.NewGuid().ToString());
        if (account.Email != null) account = Account(Guid.NewGuid().ToString());
        account.Email = email;
        account.DateAdded = DateTime.UtcNow;
        return account;
    }

    IResult LogIn(Account account, JsonNode args)
    {
        if (account.UserFile == null && Get(args, "UserFileBase64") is string file) Upload(account, file);
        account.Ticket = Guid.NewGuid().ToString("N");
        return Session(account);
    }

    static IResult Session(Account a) => Json(new { UserFileBase64 = a.UserFile, a.Ticket, a.Email, a.UserId, DateAdded = a.DateAdded.ToString("o") });

    /// <summary>Keeps a user file the app sent (base64 of gzipped JSON); a file marked for deletion deletes the account.</summary>
    void Upload(Account account, string base64)
    {
        var file = ParseUserFile(base64);
        if (Get(file, "LastDeleteRequested") is string deleted && deleted.Length > 0 && account.Email != null)
        {
            Console.WriteLine($"[server] account {account.Email} deleted");
            Accounts.TryRemove(account.UserId, out _);
            return;
        }
        account.UserFile = base64;
        account.FirstName = Get(file, "FirstName") ?? account.FirstName;
        account.Country = Get(file, "Country") ?? account.Country;
        account.Known = Ids(Get(file, "KnownWordIds"));
        account.Unknown = Ids(Get(file, "UnknownWordIds"));
    }

    internal static JsonNode ParseUserFile(string base64)
    {
        try
        {
            using var zip = new GZipStream(new MemoryStream(Convert.FromBase64String(base64)), CompressionMode.Decompress);
            var json = new StreamReader(zip).ReadToEnd();
            return JsonNode.Parse(json[json.IndexOf('{')..]);
        }
        catch { return null; }
    }

    /// <summary>Applies the user's queued note changes and translation votes, and writes their notes and translations files.</summary>
    bool Merge(string userId, string language)
    {
        var notes = new Dictionary<int, Dictionary<string, List<string>>>();
        var translations = new Dictionary<int, Dictionary<string, List<string>>>();
        foreach (var (_, message) in Queue.Where(x => (Get(x.Message, "UserId") ?? userId) == userId && Get(x.Message, "SenseId") != null))
        {
            var sense = Get(message, "SenseId");
            if (Get(message, "KeyNote") is string note)
            {
                var list = notes.GetOrAdd(Number(Get(message, "WordId")) ?? content.WordOfSense(sense) ?? 0).GetOrAdd(sense);
                var operation = Get(message, "Operation");
                if (operation is "0" or "Addition") list.Add(note);
                else if (operation is "1" or "Modification") list[Math.Max(0, list.IndexOf(note))] = Get(message, "UpdatedNote");
                else list.Remove(note);
            }
            else if (Get(message, "Translation") is string vote && (Get(message, "LanguageCode") ?? language) == language
                && (Number(Get(message, "WordId")) ?? content.WordOfSense(sense)) is int word)
                foreach (var meaning in vote.Split('|', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
                    translations.GetOrAdd(word).GetOrAdd(meaning).Add(sense);
        }
        UserFiles[$"{userId}-Notes.gz"] = Gzip(JsonSerializer.SerializeToUtf8Bytes(notes));
        UserFiles[$"{userId}-{language}.gz"] = Gzip(JsonSerializer.SerializeToUtf8Bytes(translations));
        return false; // the translations are a file of their own, loaded apart from the notes
    }

    /// <summary>The AI chat stand-in: a reply in the format the prompt asks for, built from what was sent.</summary>
    static string Chat(JsonArray messages)
    {
        var prompt = messages.LastOrDefault()?["content"]?.ToString() ?? "";
        if (prompt.Contains("json array", StringComparison.OrdinalIgnoreCase))
        {
            var text = Regex.Match(prompt, "\"([^\"]*)\"").Groups[1].Value;
            // One tip for each of the first three words of four letters or more.
            return JsonSerializer.Serialize(Regex.Matches(text, "\\w{4,}").Take(3).Select(word => new { Fragment = word.Value, word.Index, Suggestion = word.Value, Reason = $"(stand-in) \"{word.Value}\" is fine." }));
        }
        var said = Regex.Matches(prompt, "^USER: (.*)$", RegexOptions.Multiline).LastOrDefault()?.Groups[1].Value.Trim();
        var tip = said?.Length > 0 && char.IsLower(said[0]) ? "(stand-in) Start a sentence with a capital letter." : "";
        return JsonSerializer.Serialize(new { Response = said == null ? "(stand-in) Hello! What shall we talk about?" : $"(stand-in) You said: {said}", Mistakes = tip.Length > 0 ? "true" : "false", EnglishTip = tip });
    }

    Account Account(string userId) => Accounts.GetOrAdd(userId, id => new Account { UserId = id, Handle = "user" + Interlocked.Increment(ref LastHandle) });
    Account ByEmail(string email) => Accounts.Values.FirstOrDefault(x => x.Email == email || x.Emails.Contains(email));
    Account ByHandle(string handle) => Accounts.Values.FirstOrDefault(x => x.Handle == handle);
    bool Valid(string userId, string ticket) => Accounts.TryGetValue(userId, out var a) && a.Ticket == ticket;

    static object Summary(Account a) => new { a.Handle, DisplayName = a.FirstName ?? a.Email?.Split('@')[0] ?? a.Handle, Avatar = "", SubscriptionId = (string)null, CurrentWeekProgress = a.Known.Length };
    static object Details(Account a) => new
    {
        a.Handle, DisplayName = a.FirstName ?? a.Email?.Split('@')[0] ?? a.Handle, Avatar = "", SubscriptionId = (string)null, CurrentWeekProgress = a.Known.Length,
        a.Known, Learning = Array.Empty<int>(), a.Unknown, NotYetLearnt = a.Unknown, Uncovered = a.Known.Length + a.Unknown.Length, Rejected = false, Favourite = false,
        DateAdded = new DateTimeOffset(a.DateAdded).ToUnixTimeMilliseconds()
    };

    static IResult Error(string message) => Results.Text(message, statusCode: 400);
    static IResult Page(string title, string text) => Results.Content($"<html><head><title>{title}</title></head><body><h1>{title}</h1><p>{System.Net.WebUtility.HtmlEncode(text)}</p></body></html>", "text/html");
    static string Hash(string text) => Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text)))[..12].ToLowerInvariant();
    static int[] Ids(string text) => Regex.Matches(text ?? "", "\\d+").Select(x => int.Parse(x.Value)).Distinct().ToArray();
    static string Unzip(string base64) => new StreamReader(new GZipStream(new MemoryStream(Convert.FromBase64String(base64)), CompressionMode.Decompress)).ReadToEnd();
    static int? Number(string text) => int.TryParse(text, out var n) ? n : null;
    static JsonNode Parse(string text) { try { return JsonNode.Parse(text); } catch { return JsonValue.Create(text); } }
    static async Task<JsonNode> Read(HttpRequest r) => Parse(await Body(r));
    /// <summary>A posted plain value: a JSON string or the raw text.</summary>
    static string Value(string body) => Parse(body) is JsonValue v && v.TryGetValue<string>(out var s) ? s : body;

    /// <summary>A member of a JSON object, matched ignoring case, as text.</summary>
    static string Get(JsonNode node, string key) => node is JsonObject o && o.FirstOrDefault(x => x.Key.Equals(key, StringComparison.OrdinalIgnoreCase)).Value is JsonNode v
        ? (v is JsonValue value && value.TryGetValue<string>(out var s) ? s : v.ToJsonString()) : null;
}

static class DictionaryExtensions
{
    public static TValue GetOrAdd<TKey, TValue>(this Dictionary<TKey, TValue> dictionary, TKey key) where TValue : new()
        => dictionary.TryGetValue(key, out var value) ? value : dictionary[key] = new TValue();
}
