using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI
{
    /// <summary>
    /// One bundled avatar in the avatar selector: tapping it makes it the user's avatar, tells
    /// the user images to reload and closes the selector.
    /// </summary>
    class AvatarImage : ImageView
    {
        public static event System.Action OnChanged;

        /// <summary>
        /// The avatar's name, as stored in the user's Avatar.
        /// </summary>
        public string Title { get; set; }

        public AvatarImage() => this.On(x => x.Tapped, Choose);

        async Task Choose()
        {
            UserSession.Current.Avatar = Title;
            await UserFileStore.Save();
            OnChanged?.Invoke();
            await Nav.HidePopUp();
        }
    }
}
