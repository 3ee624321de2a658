/*
 * Sends audio as a multipart form post, with the configured model name, to the transcriptions
 * endpoint and returns the "text" field of the JSON reply.
 */
using Newtonsoft.Json;
using Olive;
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;

namespace Domain;

public abstract class OpenAITranscriptionsApi : OpenAIApi
{
    string Model;
    /// <summary>
    /// Resolved once per type, because the field is static.
    /// </summary>
    static readonly string RequestUri = SolveRio.ConfiguredEndpoints.Of("openai", "https://api.openai.com") + "/v1/audio/transcriptions";

    protected OpenAITranscriptionsApi(string ApiKey, string Model) : base(ApiKey)
    {
        this.Model = Model;
    }

    public async Task<string> SpeechToText(Stream stream)
    {
        var request = new HttpRequestMessage(HttpMethod.Post, RequestUri)
        {
            Content = new MultipartFormDataContent
            {
                { new StreamContent(stream), "file", "voice.mp3" },
                { new StringContent(Model), "model" }
            }
        };

        var httpResponse = await Client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);

        // A non-success status throws here, before the body is read.
        httpResponse.EnsureSuccessStatusCode();

        return (await httpResponse.Content.ReadAsStringAsync().DeserializeJson<Response>()).Get(x => x.Text);
    }

    class Response
    {
        [JsonProperty("text")]
        public string Text { get; set; }
    }
}
