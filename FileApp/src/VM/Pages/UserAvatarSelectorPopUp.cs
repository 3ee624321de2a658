/*
 * Launch shows the popup and fills it with twenty avatar names. It then awaits a
 * TaskCompletionSource held by the popup instance, so the caller resumes only when a choice or a
 * close completes that source. Tapping an avatar stores its name as the session's Avatar, saves
 * the user file and hides the popup, then completes with true; closing completes with false.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Lets a child account pick one of the bundled avatars; Launch tells whether one was chosen.
    /// </summary>
    class UserAvatarSelectorPopUp : ModalScreen
    {
        TaskCompletionSource<bool> CompletionSource;

        public readonly CollectionViewModel<Item> Items = new();

        public static async Task<bool> Launch()
        {
            await ShowPopUp<UserAvatarSelectorPopUp>(x =>
            {
                // Avatars 1 to 20, named as stored in the user's Avatar.
                x.Items.Replace(Enumerable.Range(1, 20).Select(i => $"Avatar ({i})"));
                // A source left waiting by an earlier launch on this instance is released with
                // false before the new one replaces it, so its caller does not wait forever.
                x.CompletionSource?.TrySetResult(false);
                x.CompletionSource = new TaskCompletionSource<bool>();
            });

            return await The<UserAvatarSelectorPopUp>().CompletionSource.Task;
        }

        public class Item : ViewModel<string>
        {
            public Bindable<string> Path => Source.Get(x => "/Images/avatar/" + x + ".png");

            public async Task Tap()
            {
                UserSession.Current.Avatar = Source.Value;
                await UserFileStore.Save();
                await HidePopUp();
                The<UserAvatarSelectorPopUp>().CompletionSource.TrySetResult(true);
            }
        }

        public async Task TapClose()
        {
            await HidePopUp();
            CompletionSource.TrySetResult(false);
        }
    }
}
