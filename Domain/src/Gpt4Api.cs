using Newtonsoft.Json;
using Olive;
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Domain;

public class Gpt4Api : IChatApi
{
    User user;

    public Gpt4Api(User User) => user = User;

    const string Model = "gpt-4o";

    /// <summary>
    /// Async function to get a response from GPT-4 API
    /// </summary>
    /// <param name="messages">The messages to send to the API, along with context information</param>
    /// <param name="version">The version identifier for this response</param>
    /// <returns>The response from the API as a string</returns>
    public Task<string> GetResponse(Message[] messages, Guid version)
    {
        var uri = SolveRio.ConfiguredEndpoints.Of("chat", "https://auth.learner-chat.example") + "/api/chat/chat";
        // Messages travel JSON-encoded in the query string, so long chats make long URLs; the user
        // id and ticket go with every call.
        var url = uri + "?model=gpt-4o&userId=" + user.UserId + "&ticket=" + user.Ticket + "&messages=" + JsonConvert.SerializeObject(messages).UrlEncode();
        return Downloader(url.AsUri());
    }

    /// <summary>
    /// Action used to download content from the provided URI.
    /// </summary>
    public static Func<Uri, Task<string>> Downloader = x => x.Download(timeoutSeconds: 60);
}
