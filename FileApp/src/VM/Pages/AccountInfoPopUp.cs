/*
 * Fills two name fields from the signed-in user. On save it writes them back trimmed, stores the
 * user file and refreshes the preferences page before closing.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Edits the user's first and last name.
    /// </summary>
    class AccountInfoPopUp : ModalScreen
    {
        static User User => UserSession.Current;

        public readonly Bindable<string> FirstName = new();
        public readonly Bindable<string> LastName = new();
        public Bindable<bool> CanSave => FirstName.Get(x => x.HasValue());

        public static Task Launch() => ShowPopUp<AccountInfoPopUp>(x =>
        {
            // Setup runs each time the popup is shown, so the fields start from the stored names
            // and not from an earlier edit.
            x.FirstName.Set(User.FirstName);
            x.LastName.Set(User.LastName);
        });

        public async Task TapSave()
        {
            // Only the first name is required; an empty last name is stored as an empty string.
            if (FirstName.Value.IsEmpty())
            {
                Dialogs.Toast("Please enter a valid name.");
                return;
            }

            User.FirstName = FirstName.Value.TrimOrEmpty();
            User.LastName = LastName.Value.TrimOrEmpty();
            await UserFileStore.Save();
            // Preferences is refreshed after the save so that its display picks up the new names.
            The<Preferences>().Refresh();
            await HidePopUp();
        }

        public Task TapClose() => HidePopUp();
    }
}
