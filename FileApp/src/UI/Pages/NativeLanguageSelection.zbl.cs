/*
 * The native-language onboarding step: it logs its progress, then either opens the language picker
 * or skips straight to showing the first word to learn.
 */
using Domain;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    partial class NativeLanguageSelection : Templates.NoTabs
    {
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            Analytics.Onboarding.Progress("6 lang");
        }

        async Task GoNext()
        {
            await Waiting.Show(true);
            await Definition.Launch(DiscoveryBatch.Current.GetFirstWordToLearn(), WordViewMode.Initial);
        }

        /// <summary>
        /// The picker's callback ignores its argument and continues the same way as Skip.
        /// </summary>
        Task SelectLanguage() => UI.Pages.SelectLanguage.Launch(_ => GoNext());
    }
}
