/*
 * Builds a pronunciation URL from an id, an accent and a request type.
 */
using System;
using SolveRio;

namespace Domain
{
    public class TypedAudioRequest
    {
        private readonly string Key;
        public string Accent { get; }
        public string Id { get; }
        public AudioRequestType Type { get; }

        public TypedAudioRequest(string id, string accent, AudioRequestType type)
        {
            Accent = accent;
            Id = id;
            Type = type;
            // Quote requests use "quotes", and every other type uses "senses".
            Key = type == AudioRequestType.Quote ? "quotes" : "senses";
        }


        string PlayUrl() => UrlDiscovery.GetGenericPronunciationUrl(Key, Accent, Id);

        public string GetReadyPlayUrl()
        {
            return PlayUrl();
        }
    }
}
