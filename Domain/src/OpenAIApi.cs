/*
 * Base for OpenAI clients. Each instance owns an HttpClient that sends the API key as a bearer
 * token with a 20-second timeout, plus JSON settings that skip null values. Derived classes raise
 * the shared static token event through OnReceivedToken.
 */
using Newtonsoft.Json;
using Olive;
using System;
using System.Net;
using System.Net.Http;

namespace Domain;

public abstract class OpenAIApi
{
    /// <summary>
    /// The event is static, so a subscriber receives tokens from every instance, told apart by the
    /// version Guid.
    /// </summary>
    public static event Action<Guid, string> ReceivedToken;

    protected readonly HttpClient Client = new(CreateForgivingHandler()) { Timeout = 20.Seconds() };
    protected readonly JsonSerializerSettings Settings;

    public OpenAIApi(string apiKey)
    {
        Client.DefaultRequestHeaders.Authorization = new("Bearer", apiKey);
        Client.DefaultRequestHeaders.Add("User-Agent", "okgodoit/dotnet_openai_api");

        Settings = new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore };
    }

    static HttpClientHandler CreateForgivingHandler()
    {
        return new HttpClientHandler
        {
            ClientCertificateOptions = ClientCertificateOption.Manual
        };
    }

    protected void OnReceivedToken(Guid version, string token) => ReceivedToken?.Invoke(version, token);
}
