/*
 * Profile picture view that starts with a random built-in image, then loads the registered user's
 * uploaded photo or chosen avatar on a pool thread. When clickable, a tap sends unregistered users
 * to sign in, lets junior users pick an avatar, and lets everyone else pick, shrink and upload a
 * photo, after which the photo is reloaded. It also reloads whenever the avatar change event
 * fires, and unsubscribes when disposed.
 */
using Domain;
using SolveRio;
using System;
using System.IO;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;
using Zebble.Services;
using Olive;
using UI.Pages;

namespace UI.Modules
{
    public class UserImage : ImageView
    {
        public bool IsClickable { get; set; } = true;

        public UserImage()
        {
            BackgroundColor = Colors.White;
            // Shown at once, so the view is not blank while LoadExistingPhoto runs.
            Path = GetRandomAvatar();

            AvatarImage.OnChanged += OnUploaded;

            Thread.Pool.RunOnNewThread(() => LoadExistingPhoto(this));
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            // Read only during initialization, so IsClickable has to be set before then to take
            // effect.
            if (IsClickable)
                Tapped.Handle(OnUserImagePicked);
        }

        async Task OnUserImagePicked()
        {
            if (!UserSession.IsRegistered()) { await Nav.Forward<SignInOrSignUp>(); return; }

            if (UserSession.Current.Junior)
            {
                await Nav.ShowPopUp<UserAvatarSelector>(new { ImageView = this });
                return;
            }

            // Picking stops without a message if storage permission is not granted.
            if (await Device.Permissions.Request(Permission.ReadExternalStorage) != PermissionResult.Granted) return;

            var fileInfo = await Device.Media.PickPhoto();
            await UploadImage(fileInfo, OnUploaded);
        }

        static async Task UploadImage(FileInfo file, Action onUploaded)
        {
            if (file == null || !await file.ExistsAsync()) return;

            // The resized copy sits next to the picked file with a "-min.jpg" suffix. It is
            // deleted before resizing and again once its bytes have been read.
            var small = file.Directory.GetFile(file.NameWithoutExtension() + "-min.jpg");
            small.DeleteIfExists();

            var originalPixelSize = ImageService.GetPixelSize(file);

            // Images larger than 2000 by 2000 pixels are limited to fit within that size before
            // upload.
            var newImageSize = originalPixelSize.LimitTo(new Size(2000f, 2000f));
            await ImageService.Resize(file, small, newImageSize);

            var data = new
            {
                Data = await small.ReadAllBytesAsync(),
                UserId = UserSession.Current.UserId,
                Ticket = UserSession.Current.Ticket,
            };

            small.DeleteIfExists();

            try
            {
                var result = await Zebble.BaseApi.Post<string>(UrlDiscovery.GetUserPhotoUploadUrl(), data);

                // Any reply other than "OK" counts as a failure. Only an exception whose message
                // is exactly "Invalid photo" gets its own wording; every other error shows the
                // generic message.
                if (result != "OK") throw new Exception("Failed");

                onUploaded?.Invoke();
            }
            catch (Exception ex)
            {
                var message = ex.Message == "Invalid photo" ?
                    "This photo is not valid. Please use another one." :
                    "Failed to upload the photo.\nPlease try again later.";

                await Alert.Show(message);
            }
        }

        void OnUploaded() => Thread.Pool.RunOnNewThread(() => LoadExistingPhoto(this));

        public static async Task LoadExistingPhoto(ImageView imageView)
        {
            // Does nothing for unregistered users or in test mode.
            if (!UserSession.IsRegistered() || Configurations.IsTestMode()) return;

            try
            {
                if (!UserSession.Current.Junior)
                {
                    // Junior users skip the photo download. For everyone else the downloaded bytes
                    // replace the path image.
                    imageView.ImageData = await Zebble.Device.Network.Download(UserSession.Current.ImageUrl().AsUri(), 2, 30);
                    imageView.Path = null;
                }

                // The avatar is used only when the view has no image data.
                if (!UserSession.Current.Avatar.IsEmpty() && imageView.ImageData == null)
                    imageView.Path = "/Images/avatar/" + UserSession.Current.Avatar + ".png";
            }
            catch (Exception ex) { Log.For(imageView).Error(ex, "Failed to load any existing avatar."); }
        }

        /// <summary>
        /// Picks one of Profile-1 to Profile-5, since the upper bound of Next is exclusive.
        /// </summary>
        public static string GetRandomAvatar() => $"Images/Profile-{new Random().Next(1, 6)}.png";

        public override void Dispose()
        {
            AvatarImage.OnChanged -= OnUploaded;
            base.Dispose();
        }
    }
}
