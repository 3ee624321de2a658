/*
 * A transcription client fixed to the whisper-1 model, needing only an API key.
 */
using Newtonsoft.Json;
using System.Net.Http;

namespace Domain;

public class Whisper1Api(string apiKey) : OpenAITranscriptionsApi(apiKey, "whisper-1");
