/*
 * Shows a new word before it is learned: the media area with banner and rank, a tappable header
 * with the word and its phonetic text, and Learn and Skip actions. Load sets the bindable Item
 * that the widgets read. Activate may pronounce the word and starts Answer without awaiting it.
 * Learn and Skip may remove the word from the current page's deck, then dismiss the card, and
 * dismissing always marks the learning as exposed first.
 */
using VM.Pages;
using Zebble.Billing;
using Zebble;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Olive;
using Zebble.Services.Css;
using System.Linq.Expressions;
using Domain;
using UI;
using VM;
namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    [SourceCode("Views/Practice/Challenge/Cards/Special/NewCard.zbl")]
    internal class NewCard : BaseCard
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var mediaArea = new Canvas().Set(x => x.Style.Height = Length.AutoStrategy.Content);
            var banner = new HardWordBanner { Learning = Learning };
            var wordBackground = new VideoWordBackground { CompactMenu = true }.Bind(nameof(VideoWordBackground.Word), () => Item);
            var wordRank = new WordRank().Bind(nameof(WordRank.Word), () => Item);
            // The negative top margin pulls the header and buttons up over the bottom of the media
            // area.
            var spacer = new MatchedHSpacer { Xxl = true }.Set(x => x.Style.Margin(top: -42));
            WordHeader.Id = "WordHeader";
            WordHeader.AutoFlash = false;
            var playIconHolder = new Center();
            var playIcon = new Icon { Of = "play2", Xl = true };
            // The header text is derived from the bound word through RememberText rather than the
            // raw word.
            var wordText = new WordText { TextAlignment = Alignment.Center }.Bind(nameof(WordText.Text), () => Item, x => x.RememberText());
            var phonetic = new Regular { TextAlignment = Alignment.Center }.Bind(nameof(Regular.Text), () => Item, x => x.Phonetic());
            var learnButton = new TertiaryButton { Text = "Learn", Translate = true }.On(x => x.Tapped, LearnTapped).Set(x => x.Style.Margin.Bottom = 15);
            var skip = new Regular { Text = "Skip", Translate = true, Sm = true, TextAlignment = Alignment.Center };
            WordHeader.Set(x => x.Style.Margin.Top = 15).Set(x => x.Style.Margin.Bottom = 15).On(x => x.Tapped, Speak);
            skip.On(x => x.Tapped, SkipTapped);
            await playIconHolder.Add(playIcon, render: false);
            await WordHeader.AddRange(playIconHolder, wordText, phonetic);
            await mediaArea.AddRange(banner, wordBackground, wordRank);
            await spacer.AddRange(WordHeader, learnButton, skip);
            await AddRange(mediaArea, spacer);
        }

        internal override Task Dismiss()
        {
            // Exposed is skipped when Info.Learning is null, and base.Dismiss still runs.
            Info.Learning?.Exposed();
            return base.Dismiss();
        }

        void Speak()
        {
            // Playback is not awaited, so the header bounces at the same time as the word plays.
            AudioContext.Play(Word).RunInParallel();
            WordHeader.PushBounce();
        }

        async Task LearnTapped()
        {
            // Basic users get a prompt on phrases first: registered users are offered the idioms
            // purchase and others get sign-up options. In every case, the learning page still
            // launches afterwards.
            if (BillingContext.Current.IsBasic())
            {
                if (Info.Learning.Type() == WordType.Phrase)
                {
                    if (UserSession.IsRegistered())
                        await Feature.Idioms.Buy();
                    else
                        await SignUpOptions.Launch();
                }
            }

            // A Close result removes the word from the deck so it does not come back in this
            // session.
            if (await NewLearn.Launch(Word) == NewLearn.CompletionType.Close)
                EnsureRemoved();

            await Dismiss();
        }

        public void EnsureRemoved()
        {
            // Pages other than Challenge or Learn leave the deck unchanged.
            if (Page is Pages.Challenge challenge) challenge.Deck.Remove(Word);
            else if (Page is Pages.Learn learn) learn.Deck.Remove(Word);
        }

        async Task SkipTapped()
        {
            var result = await ReviewPlanPopUp.Launch(Learning);
            // A RejectItemInfo result removes the word. Any non-null result dismisses the card,
            // and a null result keeps it on screen.
            if (result.Item2 is ReviewPlanPopUp.RejectItemInfo)
                EnsureRemoved();

            if (result.Item2 is not null)
                await Dismiss();
        }

        readonly Bindable<Word> Item = new();

        public override async Task Load()
        {
            await base.Load();
            Item.Set(Word);
        }

        internal override void Activate()
        {
            base.Activate();

            Word.Data().BufferNews();

            // Auto-pronounce plays only for a non-null word and gives the same bounce as a header
            // tap.
            if (UserSession.Current.AutoPronounce && Word != null)
            {
                AudioContext.Play(Word).RunInParallel();
                WordHeader.PushBounce();
            }

            Answer().RunInParallel();
        }

        public Stack WordHeader = new Stack();
    }
}
