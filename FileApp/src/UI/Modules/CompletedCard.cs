/*
 * Defines a base end-of-session card. It stacks an animation, a randomly chosen title, a subtitle
 * and a continue button into one padded container, and can float a close icon top-right.
 * Subclasses supply the subtitle through GetMessage. The message is read on each activation rather
 * than at construction, so a count in it reflects state when the card becomes active.
 */
namespace UI.Modules
{
    abstract class CompletedCard : FixedCard
    {
        protected Middle Content = new Middle().Padding(all: 15);
        readonly WellDoneLottie Flag = new WellDoneLottie();
        protected BigTitle Title = new BigTitle().Text(new[] { "Well Done!", "Great Job!", "You're on the right track!" }.PickRandom()).Translate();
        readonly InstructionText Subtitle = new InstructionText().TextAlignment(Alignment.Center).Translate();
        protected TertiaryButton Continue = new TertiaryButton().Text(new[] { "Keep Going", "Continue", "Keep It Up" }.PickRandom()).Translate();
        protected Floating FloatArea = new Floating().TopRight();

        /// <summary>
        /// Tapping anywhere on the card calls Dismiss, and automatic flashing on tap is turned off.
        /// </summary>
        public CompletedCard() => this.NoAutoFlash().On(x => x.Tapped, Dismiss);

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            await Content.Add(Flag);
            await Content.Add(Title);
            await Content.Add(new VGap());
            await Content.Add(Subtitle);
            await Content.Add(new VGap());
            await Content.Add(Continue);

            // The floating close icon is placed inside Content, after Continue. It appears only
            // when XButtonShown is true, which subclasses can override to false.
            if (XButtonShown)
            {
                await FloatArea.Add(new XIcon());
                await FloatArea.Add(new HGap().Sm());
                await Content.Add(FloatArea);
            }

            await Add(Content);
        }

        protected abstract string GetMessage();

        protected virtual bool XButtonShown => true;

        internal override void Activate()
        {
            base.Activate();
            Subtitle.Text(GetMessage());
            // Playback is started without awaiting, so activation does not wait for the sound.
            Domain.AudioContext.Play(Domain.AudioContext.DingSound.Completed).RunInParallel();
        }
    }
}
