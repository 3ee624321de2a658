/*
 * Drives playback of a queue of generated programmes. The static constructor registers every
 * non-abstract RadioProgramme type in the executing assembly in a repeating navigator.
 * CreateProgramme instantiates the current type, advances the navigator, generates the transcript
 * and appends the programme. Fragments reach the host through the static Play and BufferAudio
 * events. The constructor stores the chat API and topics in static fields that programmes read, so
 * a Player must exist before any transcript is generated.
 */
using Olive;
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Domain;

namespace SolveRio.Radio
{
    public class Player
    {
        public static event Action<SpokenFragment> Play;
        public static event Action<Uri> BufferAudio;

        private Navigator<RadioProgramme> Programmes = new Navigator<RadioProgramme>();
        static Navigator<Type> ProgrammeTypes = new Navigator<Type> { Repeats = true };

        internal static string[] TopicsOfInterest;
        internal static IChatApi ChatGpt;

        static Player()
        {
            Assembly.GetExecutingAssembly().GetTypes().Where(x => x.IsA<RadioProgramme>())
                .Except(x => x.IsAbstract).Do(ProgrammeTypes.Add);
        }

        public Player(IChatApi chatGpt, string[] topicsOfInterest)
        {
            ChatGpt = chatGpt;
            TopicsOfInterest = topicsOfInterest;
        }

        public async Task Start()
        {
            await CreateProgramme();
            // This call is started without being awaited, so a second programme is generated while
            // the first one starts playing.
            CreateProgramme().GetAwaiter();
            Programmes.Current.PlayNext();
        }

        async Task CreateProgramme()
        {
            var result = ProgrammeTypes.Current.CreateInstance<RadioProgramme>();
            // ProgrammeTypes repeats, so after the last type it wraps back to the first.
            ProgrammeTypes.Next();
            await result.GenerateTranscript();
            Programmes.Add(result);
        }

        /// <summary>
        /// With no subscriber, the null-conditional invoke does nothing.
        /// </summary>
        internal static void TryPlay(SpokenFragment fragment) => Play?.Invoke(fragment);

        internal static void TryBuffer(Uri audioUri) => BufferAudio?.Invoke(audioUri);

        /// <summary>
        /// Previous stops at the first programme, so at that point the current programme is simply
        /// restarted from its first fragment.
        /// </summary>
        public void Back()
        {
            Programmes.Previous();
            Programmes.Current.Fragments.Reset();
            PlayNext();
        }

        public void Forward()
        {
            Programmes.Next();
            Programmes.Current.Fragments.Reset();
            PlayNext();
        }

        /// <summary>
        /// When the current programme's fragments are completed, this moves to the next programme
        /// and starts generating another one in the background. If the next programme has not been
        /// added yet, Next returns false and the same programme stays current.
        /// </summary>
        public void PlayNext()
        {
            if (Programmes.Current.Fragments.Completed())
            {
                Programmes.Next();
                CreateProgramme().GetAwaiter();
            }

            Programmes.Current.PlayNext();
        }
    }
}
