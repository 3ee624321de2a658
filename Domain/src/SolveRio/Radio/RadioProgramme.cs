/*
 * Base for a generated radio programme. A subclass supplies the prompt, and can also supply setup
 * and voices. GenerateTranscript sends the prompt to the chat API and fills Fragments with the
 * parsed reply. PlayNext then plays those fragments one at a time through Player's events.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Domain;

namespace SolveRio.Radio
{
    public abstract class RadioProgramme
    {
        internal Navigator<SpokenFragment> Fragments = new Navigator<SpokenFragment>();

        internal abstract string GeneratePrompt();

        public virtual async Task GenerateTranscript()
        {
            // Initialize runs first so that data a subclass sets there is in place when
            // GeneratePrompt reads it, as ConversationalNews does with its story.
            await Initialize();
            var response = await Player.ChatGpt.GetResponse(new[] { new Message("system", GeneratePrompt()) }, Guid.Empty);

            response = response.Trim();
            // A reply holding a single object is wrapped into an array so it still deserializes as
            // a list; {"SpeakerName":"A"} becomes [{"SpeakerName":"A"}].
            if (response.StartsWith("{") && response.EndsWith("}")) response = "[" + response + "]";
            var fragments = response.DeserializeJson<List<SpokenFragment>>();

            fragments.Do(SetVoice);
            fragments.Do(Fragments.Add);
        }

        protected virtual void SetVoice(SpokenFragment fragment) { }

        protected virtual Task Initialize() => Task.CompletedTask;

        internal virtual string BackgroundMusicUrl() => null;

        /// <summary>
        /// This text goes between a subclass's instructions and its source material. It tells the
        /// model the JSON shape that GenerateTranscript parses, and its field names match
        /// SpokenFragment's properties.
        /// </summary>
        protected string GetGptOutputDefinition(string speakerNameConstraint)
        {
            return $@"Output: The response should be a JSON array of conversation fragment objects, each with the following fields: 
""SpeakerName"" ({speakerNameConstraint})
""Words"" (the thing they say in this fragment)
""Tone"" (single word emotion of the spoken fragment).

------------------------------

";
        }

        internal void PlayNext()
        {
            if (Fragments.Completed()) return;
            Player.TryPlay(Fragments.Current);
            Fragments.Next();
            // After advancing, the fragment that is now current has its voice URL passed to
            // BufferAudio, unless the navigator reports completed.
            if (!Fragments.Completed()) Player.TryBuffer(Fragments.Current.VoiceUrl().AsUri());
        }
    }
}
