/*
 * A dialog popup that shows a milestone's image and description and lets the user claim its gift.
 * Launch stores the milestone in a bindable, and the image and description bindings read through
 * it. Claiming marks the gift as claimed, hides the popup, then opens a page chosen by the
 * milestone's Id. NavigateTo is public and static, so it can route from a milestone without this
 * popup being open.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using SolveRio;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class ClaimGiftPopUp : ModalScreen
    {
        public readonly Bindable<Milestone> Milestone = new();
        /// <summary>
        /// These derived bindings read through Milestone, so they show whichever milestone Launch
        /// set.
        /// </summary>
        public Bindable<string> ImageSource => Milestone.Get(x => x.ImageSource);
        public Bindable<string> Description => Milestone.Get(x => x.Description);

        public static Task Launch(Milestone milestone)
        {
            return ViewModel.ShowPopUp<ClaimGiftPopUp>(x =>
            {
                x.Milestone.Set(milestone);
            }, transition: PageTransition.Dialog);
        }
        public Task TapGoToMilestones() => Milestones.Launch(Milestone);
        public async Task TapClaimGift()
        {
            Milestone.Value.ClaimGift();
            // The popup is hidden before navigating, so the destination page does not open
            // underneath this dialog.
            await HidePopUp();
            await NavigateTo(Milestone);
        }

        public static Task NavigateTo(Milestone milestone)
        {
            // Ids not listed reach the default and return a completed task, so nothing opens. For
            // example, Id 4000 shares the certification branch with 2000, 6000 and 8000.
            switch (milestone.Id)
            {
                case 0: return DailyGoal.Launch();
                case 1000: return Home.Launch();
                case 2000:
                case 4000:
                case 6000:
                case 8000: return ShowCertification();
                case 3000: return PickFavoritesPage.Launch(CategoryType.Homonym);
                case 5000: return Writing.Launch();
                case 7000: return Friends.Launch();
                case 9000: return PickFavoritesPage.Launch(CategoryType.Frequency);
                default: return Task.CompletedTask;
            }
        }

        static async Task ShowCertification()
        {
            var encoding = System.Text.Encoding.UTF8;
            // This takes two requests: the first downloads the certification id for the current
            // user, then that UTF-8 text builds the URL that is opened in the device browser.
            var id = UrlDiscovery.GetCertificationIdUrl(UserSession.Current.UserId).AsUri();
            var res = await UserSession.Download(id);
            var url = UrlDiscovery.GetCertificationUrl(encoding.GetString(res));
            await Device.OS.OpenBrowser(url);
        }

        public async Task TapClose() => await HidePopUp();
    }
}
