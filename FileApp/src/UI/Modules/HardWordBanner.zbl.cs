/*
 * Shows a banner on a learning card when the card's word is judged too hard, offering to postpone
 * the word or to dismiss the banner. Setting Learning updates the rank label and hides the banner
 * when ShouldSkip holds. Accept either marks a never-learnt word as learn-later and removes its
 * NewCard, or pushes an already-learnt word 180 days out and dismisses its ChallengeCard.
 * Dismissals are counted across all banners, and from the third dismissal on the user is asked
 * whether to keep seeing the banner.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Olive;
using Zebble.Mvvm;
using Zebble.Device;
using System.Dynamic;
using Olive.Entities;
using Plugin.StoreReview;
using Zebble.Services;
using Domain;
using VM.Pages;
using UI.Pages;

namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Components/Misc/HardWordBanner.zbl")]
    class HardWordBanner : Spacer
    {
        public Regular Rank = new Regular();
        /// <summary>
        /// Static, so dismissals from every banner add to one count, which nothing shown here
        /// resets.
        /// </summary>
        static int CloseCounter;
        Learning learning;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.Bind("BackgroundColor", () => SolveRioColors.Grape);
            // A raised ZIndex draws the banner above its sibling views.
            this.Style.ZIndex = 10;
            await Add(new Row
            {
                new Stack
                {
                    Rank.Set(x => x.Id = "Rank").Bind("TextColor", () => SolveRioColors.White),
                    new Regular { Text = "Outside your range. Learn later?", Xs=true, Translate=true }.Bind("TextColor", () => SolveRioColors.White)
                }.Set(x => x.Style.Margin.Right = 15),
                new FittedMiddle
                {
                    new PrimaryButton
                    {
                        Text = "Accept",
                        Dense = true,
                        Translate = true
                    }.On(x => x.Tapped, TapLearnLater).Set(x=> x.Style.Width = Length.Auto)
                }.Set(x => x.Style.Margin.Right = 7.5),
                new FittedMiddle
                {
                    new XIcon
                    {
                        ForceLight = true,
                    }.On(x => x.Tapped, TapDismiss)
                }
            });
        }

        Word Word => learning?.Word;

        /// <summary>
        /// With a null Word, the comparison null == false is false, so the banner is then hidden
        /// only when the session setting is off.
        /// </summary>
        bool ShouldSkip() => !UserSession.Current.ShowHardWordBanner || (Word?.IsTooHard() == false);

        public Learning Learning
        {
            set
            {
                learning = value;
                // N0 adds group separators, so rank 12345 shows as "Word #12,345" under an English
                // culture; a null Word gives "Word #".
                Rank.Text($"Word #{Word?.Rank:N0}");
                this.Ignored(ShouldSkip());
            }
        }

        async Task TapLearnLater()
        {
            if (learning.NeverLearnt())
            {
                KnowledgeState.LearnLater.AddToData(learning.WordId);
                // The parent NewCard is removed and then dismissed; OrCompleted turns the null
                // from a missing parent into a completed task, so the await still works.
                FindParent<NewCard>()?.EnsureRemoved();
                await (FindParent<NewCard>()?.Dismiss()).OrCompleted();
            }
            else
            {
                // A word that has already been studied is not marked learn-later but is scheduled
                // 180 days ahead instead.
                learning.RememberNextDays(180);
                await (FindParent<ChallengeCard>()?.Dismiss()).OrCompleted();
            }
        }


        static void CheckForShowingConfirmPopup()
        {
            CloseCounter++;

            // Counts 1 and 2 return quietly, and count 3 and every count after it ask the
            // question.
            if (CloseCounter < 3) return;

            // "Don't Show" maps to false and "Keep Showing" to true, and the answer is stored
            // directly as the banner setting.
            var dontShow = Zebble.Mvvm.DialogsViewModel.Current.Decide<bool>("", "You don't want to see this banner?", [
                new ("Don't Show", false),
                new ("Keep Showing", true)]);

            UserSession.Current.ShowHardWordBanner = dontShow;
        }


        Task TapDismiss()
        {
            CheckForShowingConfirmPopup();

            // The count check runs before the banner removes itself.
            return this.RemoveSelf();
        }
    }
}
