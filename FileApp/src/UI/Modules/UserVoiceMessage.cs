/*
 * Wraps the VoiceMessage passed to the constructor in a canvas and adds it as the canvas's child
 * on initialization.
 */
using System.Threading.Tasks;
using Zebble;

namespace UI.Modules
{
    class UserVoiceMessage : Canvas
    {
        VoiceMessage VoiceMessage;
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            await Add(VoiceMessage);
        }
        public UserVoiceMessage(VoiceMessage voiceMessage) => VoiceMessage = voiceMessage;
    }
}
