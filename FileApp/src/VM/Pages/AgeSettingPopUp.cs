using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Edits the user's year of birth.
    /// </summary>
    class AgeSettingPopUp : ModalScreen
    {
        static User User => UserSession.Current;

        public readonly Bindable<string> BirthDate = new();
        public Bindable<bool> CanSave => BirthDate.Get(x => x.HasValue());

        public static Task Launch() => ShowPopUp<AgeSettingPopUp>(x => x.BirthDate.Set(User.BirthYear));

        public async Task TapSave()
        {
            // Normalized first; an unreadable value becomes empty and fails the check below.
            var year = BirthDate.Value.DetectYear();
            if (year.IsEmpty() || !year.IsValidAge())
            {
                Dialogs.Toast("Please provide your correct Year of Birth.");
                return;
            }

            User.BirthYear = year;
            await UserFileStore.Save();
            The<Preferences>().Refresh();
            await HidePopUp();
        }

        public Task TapClose() => HidePopUp();
    }
}
