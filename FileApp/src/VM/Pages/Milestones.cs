/*
 * Full-screen list of all milestones, each wrapped in an Item view model whose text, colours and
 * opacity come from the milestone's achieved and claimed state. Launch records an optional
 * just-achieved milestone and fills the list. When an item's source matches that milestone, the
 * item registers itself as the page's AchievedItem. That item can then play a celebration, open
 * the claim-gift pop-up and clear the recorded milestone.
 */
using Domain;
using Olive;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages;

class Milestones : FullScreen
{
    public readonly Bindable<Milestone> RecentlyAchievedMilestone = new();

    public readonly CollectionViewModel<Item> Items = new();
    public readonly Bindable<Item> AchievedItem = new();

    public static Task Launch(Milestone milestone = null)
        => Forward<Milestones>(x =>
        {
            // Set before Replace, so items built by Replace can compare against it when their
            // Source changes.
            x.RecentlyAchievedMilestone.Set(milestone);
            x.Items.Replace(Domain.Milestones.All);
        });

    public class Item : ViewModel<Milestone>
    {
        public Bindable<bool> Achieved => Source.Get(x => x.Achieved);
        public Bindable<string> ImageSource => Source.Get(x => x.ImageSource);
        public Bindable<string> Target => Source.Get(x => x.Target);
        public Bindable<string> Reward => Source.Get(x => x.Reward);

        /// <summary>
        /// Milestones not yet achieved are drawn at half opacity.
        /// </summary>
        public Bindable<float> Opacity => Achieved.Get(x => x ? 1f : .5f);
        public Bindable<string> ClaimButtonText => Source.Get(x => x.GiftAlreadyClaimed() ? "Claimed" : "Claim");
        public Bindable<Color> ClaimButtonBackground => Source.Get<Color>(x => x.GiftAlreadyClaimed() ? SolveRioColors.Eggplant6 : SolveRioColors.Turquoise);
        public Bindable<Color> RowContentBackground => Achieved.Get<Color>(x => !x ? SolveRioColors.Shade1 : SolveRioColors.White.OrIfDark(SolveRioColors.Dark5));
        public Bindable<Color> TargetTextColor => Achieved.Get<Color>(x => !x ? SolveRioColors.Eggplant2.OrIfDark(SolveRioColors.Light1) : SolveRioColors.Text2);
        public Bindable<Color> RewardTextColor => Achieved.Get<Color>(x => !x ? SolveRioColors.Eggplant3.OrIfDark(SolveRioColors.Eggplant6) : SolveRioColors.Eggplant2.OrIfDark(SolveRioColors.White));
        /// <summary>
        /// Static shortcut to the page's RecentlyAchievedMilestone, reached through
        /// The&lt;Milestones&gt;(), so every item reads and writes the same value.
        /// </summary>
        public static Milestone AchievedMilestone { get => The<Milestones>().RecentlyAchievedMilestone.Value; set => The<Milestones>().RecentlyAchievedMilestone.Set(value); }

        public Bindable<bool> PlayAnimation = new();

        /// <summary>
        /// Initialize runs on every change of Source, not only the first.
        /// </summary>
        public Item() => Source.Changed += Initialize;

        void Initialize()
        {
            // Only an achieved milestone that is == to the one recorded at launch is singled out.
            if (Source.Value.Achieved && AchievedMilestone == Source.Value)
            {
                The<Milestones>().AchievedItem.Set(this);
            }
        }

        public async Task CelebrateAchievedMilestone()
        {
            // After 300 ms it sets the animation flag, shows the claim-gift pop-up, then clears
            // the recorded milestone so it is not celebrated again.
            await Task.Delay(300).ContinueWith(async _ =>
            {
                PlayAnimation.Set(true);

                await ClaimGiftPopUp.Launch(AchievedMilestone);
                AchievedMilestone = null;
            });
        }

        public void HelpTapped()
        => MilestoneDescriptionPopUp.Launch(Source);

        public async Task ClaimGiftTapped()
        {
            // A second claim is ignored.
            if (Source.Value.GiftAlreadyClaimed())
                return;

            Source.Value.ClaimGift();
            // Refresh makes values derived from Source, such as ClaimButtonText and
            // ClaimButtonBackground, re-evaluate after the claim.
            Source.Refresh();
            await ClaimGiftPopUp.NavigateTo(Source);
        }
    }
}
