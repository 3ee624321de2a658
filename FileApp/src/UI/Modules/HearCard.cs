/*
 * Shows a tappable speaker for a listening card: each tap enables the Continue button and plays
 * either the question or the card's audio, and the check always passes.
 */
using System.Threading.Tasks;
using Domain;
using Zebble;

namespace UI.Modules
{
    class HearCard : LessonCard<Domain.HearCard>
    {
        ImageView Speaker = new ImageView().Path("Images/Icons/black/speaker-square.png")
            .Height(100).Alignment(Alignment.Center);

        public HearCard(Domain.HearCard card) : base(card)
        {
        }

        protected override string Instruction => "Listen to the " + Card.Part;

        protected override async Task AddComponents()
        {
            Button.Text("Continue");
            Button.Enabled = false;
            await Add(Speaker.On(x => x.Tapped, TapSpeaker), false);
            await Add(new VGap(), false);
        }

        Task TapSpeaker()
        {
            Button.Enabled = true;
            Speaker.PushBounce(.1f);

            if (Card.Part == "question")
            {
                PlayQuestion();
                return Task.CompletedTask;
            }
            
            return PlayAudio(Card.Speaker, Card.Text);
        }

        /// <summary>
        /// For answer parts, the card's audio plays by itself once the question has finished;
        /// question parts skip this and the base handling.
        /// </summary>
        protected override void OnQuestionFinished()
        {
            if (Card.Part == "question") return;
            TapSpeaker().RunInParallel();
            base.OnQuestionFinished();
        }

        protected override Task<bool> Verify()
        {
            return Task.FromResult(true);
        }
    }
}
