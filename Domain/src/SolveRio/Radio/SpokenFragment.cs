/*
 * One line of a generated conversation, filled from the chat reply's JSON; VoiceUrl builds the
 * speech URL from its words and the voice id that the programme set.
 */
using System;

namespace SolveRio.Radio
{
    public class SpokenFragment
    {
        public string SpeakerName { get; set; }
        public string Words { get; set; }
        public string GoogleVoiceId { get; set; }

        string ToSSML()
        {
            return Words;
        }

        public string VoiceUrl()
        {
            return UrlDiscovery.GetSpecificVoiceUrl(ToSSML(), GoogleVoiceId);
        }

        public TimeSpan Duration { get; set; }

        public string Tone { get; set; }
    }
}
