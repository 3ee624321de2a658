/*
 * Profile picture views in three layers: a base 36-unit icon with a random bundled profile image
 * and a border colour set by a pro flag, a subclass that loads the session user's picture, and a
 * tappable subclass that lets the user change it. Loading tries the network cache, then a direct
 * HTTP download, then the user's named bundled avatar, then a random one; children skip the
 * network. ClearUserAvatar sets a static flag so the next UserAvatar shown or revisited reloads,
 * and that instance resets the flag. A successful upload deletes the cached image files, reloads,
 * then raises UserAvatarChanged.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Domain;
using Olive;
using SolveRio;
using Zebble;
using Zebble.Billing;
using Zebble.Services;

internal class Avatar : Icon
{
    string path;

    /// <summary>
    /// Setter only: true draws a 1-unit Grape border, false the lighter Grape variant.
    /// </summary>
    public bool HasPro { set => this.Border(1, color: value ? SolveRioColors.Grape : SolveRioColors.GrapeLight); }

    public Avatar() => this.Size(36).Path(Random()).FailedPlaceholderImagePath(Random());

    /// <summary>
    /// Yields Profile-1 to Profile-5, since the upper bound 6 of Random.Next is exclusive.
    /// </summary>
    protected static string Random() => $"Images/Profile-{new Random().Next(1, 6)}.png";
}

internal class UserAvatar : Avatar
{
    /// <summary>
    /// Static, so shared by all instances; the first one to react clears it, so other instances
    /// don't reload.
    /// </summary>
    static bool ForceReloaded;

    protected static User User => UserSession.Current;

    public UserAvatar()
    {
        this.Set(x => x.HasPro = BillingContext.Current.HasPro());

        // The first load runs on a new thread, so the constructor doesn't wait on the network.
        Zebble.Thread.Pool.RunOnNewThread(Load);
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();

        await WhenShownOrPageRevisited(async () =>
        {
            if (!ForceReloaded) return;
            ForceReloaded = false;
            await Load();
        });
    }

    protected async Task Load()
    {
        // Both image sources are cleared first, so the shown image comes only from whichever
        // branch below sets one.
        this.Path(path: null);
        this.ImageData(imageData: null);

        if (!User.IsChild)
        {
            try
            {
                // Any failure here falls through to a direct HttpClient download with a 30-second
                // timeout.
                this.ImageData(await Device.Network.FromCacheOrDownload(User.ImageUrl().AsUri(), 10, 30));
            }
            catch
            {
                try
                {
                    var imageData = await new HttpClient { Timeout = 30.Seconds() }.GetByteArrayAsync(User.ImageUrl());
                    this.ImageData(imageData);
                }
                catch
                {
                    // Last resort is the named bundled avatar, e.g. Avatar "3" gives
                    // /Images/avatar/3.png, otherwise a random profile image.
                    if (User.Avatar.HasValue())
                    {
                        this.Path("/Images/avatar/" + User.Avatar + ".png");
                    }
                    else this.Path(Avatar.Random());
                }
            }
        }
        else this.Path(Avatar.Random());
    }

    public static void ClearUserAvatar() => ForceReloaded = true;
}

internal class UserAvatarWithSelection : UserAvatar
{
    /// <summary>
    /// Invoked only after an upload succeeds and the avatar has reloaded.
    /// </summary>
    public static Action UserAvatarChanged;

    public UserAvatarWithSelection()
    {
        this.On(x => x.Tapped, Tap);
    }

    async Task Tap()
    {
        // Unregistered users go to sign-up; children reload only if the selector popup returns
        // true; others pick a photo once album permission is granted.
        if (!UserSession.IsRegistered())
        {
            await VM.Pages.SignUpOptions.Launch();
            return;
        }
        else if (User.IsChild)
        {
            if (await VM.Pages.UserAvatarSelectorPopUp.Launch())
                await Load();

            return;
        }
        else if (await Device.Permission.Albums.IsRequestGranted())
        {
            var file = await Device.Media.PickPhoto(OnError.Toast);

            await UploadImage(file);
        }
    }

    async Task UploadImage(FileInfo file)
    {
        if (file == null) return;
        if (!await file.ExistsAsync()) return;

        // The resized copy is written beside the original as name-min.jpg, deleted first so an old
        // copy isn't reused, and deleted again once its bytes are in the payload.
        FileInfo small = file.Directory.GetFile(file.NameWithoutExtension() + "-min.jpg");
        small.DeleteIfExists();

        // Caps the pixel size at 2000 by 2000 before resizing at quality 90.
        var imageSize = ImageService.GetPixelSize(file).LimitTo(new(2000, 2000));
        await ImageService.Resize(file, small, imageSize, 90);

        var x = new
        {
            photo = small.ReadAllBytes(),
            uid = User.UserId,
            ticket = User.Ticket
        };

        small.DeleteIfExists();

        try
        {
            // Only an exact "OK" reply counts as success; anything else throws so the catch below
            // shows an alert.
            if (await BaseApi.Post<string>(UrlDiscovery.GetUserPhotoUploadUrl(), x) == "OK")
            {
                UserAvatarWithSelection.ClearUserAvatarImageCache();

                await Load();
                UserAvatarChanged?.Invoke();
            }
            else throw new HandledException("Failed");
        }
        catch (Exception ex)
        {
            // Only a message of exactly "Invalid photo" gets the specific alert; every other
            // failure, including the "Failed" thrown above, gets the generic one.
            var errorMessage = ex.Message switch
            {
                "Invalid photo" => "This photo is not valid. Please use another one.",
                _ => "Failed to upload the photo.\nPlease try again later.",
            };
            await Dialogs.Current.Alert(errorMessage);
        }
    }

    internal static void ClearUserAvatarImageCache()
    {
        // Deletes both cached copies the image URL maps to, by InCache and by its IO-safe hash
        // plus .jpg, before the reload.
        UserAvatar.User.ImageUrl().AsUri().InCache().DeleteIfExists();
        Device.IO.Cache.GetFile(UserAvatar.User.ImageUrl().ToIOSafeHash() + ".jpg").DeleteIfExists();
    }
}
