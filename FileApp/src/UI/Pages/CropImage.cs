/*
 * Shows a picked image under a square, half-transparent frame with dark covers above and below it,
 * so the user can fit their face into the frame. Pinching scales the photo and panning moves it.
 * Each change is rejected if the photo would no longer cover the frame. Save hides the frame,
 * captures Body as an image and posts it as base64 with the frame geometry. On an "OK" reply it
 * raises OnUploaded and goes back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Domain;
using Newtonsoft.Json;
using Zebble;
using Zebble.Device;

namespace UI.Pages
{
    using static ZebbleExtensions;
    using static ViewExtensions;
    using static ViewPropertySetterExtensions;
    using static StylesheetPropertyExtensions;

    [EscapeGCop("Auto-generated")]
    public class CropImage : Templates.Default
    {
        public ImageView Overlay, Photo;
        public Canvas TopCover, BottomCover;

        FileInfo ImageFile;
        Size OriginalImageSize;
        /// <summary>
        /// Set while a pan is being applied, so pan events that arrive meanwhile are dropped.
        /// </summary>
        bool IsPanning;
        /// <summary>
        /// Static, so it reaches subscribers regardless of page instance. It is fired only after an
        /// "OK" upload reply.
        /// </summary>
        public static event Action OnUploaded;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Title = "Fit your face";

            Overlay = new ImageView { Id = nameof(Overlay), Path = "Images/PhotoFrame.png" }
                .Set(x => x.Style.Width = 100.Percent())
                .Set(x => x.Style.Opacity = 0.5f)
                .Set(x => x.Style.Absolute = true)
                .Set(x => x.Style.ZIndex = 10);

            Photo = new ImageView { Id = nameof(Photo) }
                .Set(x => x.Style.Width = 100.Percent());

            TopCover = new Canvas { Id = nameof(TopCover) }
                .Set(x => x.Style.Width = 100.Percent())
                .Set(x => x.Style.BackgroundColor = (Color)"#000")
                .Set(x => x.Style.Opacity = 0.5f)
                .Set(x => x.Style.Absolute = true).Set(x => x.Style.ZIndex = 10)
                .Set(x => x.Style.Y = 0);

            BottomCover = new Canvas { Id = nameof(BottomCover) }
                .Set(x => x.Style.Width = 100.Percent())
                .Set(x => x.Style.BackgroundColor = (Color)"#000")
                .Set(x => x.Style.Opacity = 0.5f)
                .Set(x => x.Style.Absolute = true)
                .Set(x => x.Style.ZIndex = 10);

            await Body.AddRange(new View[] { Overlay, Photo, TopCover, BottomCover });
        }

        protected override bool ShowDailyProgress() => false;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // Body is pinned to the visible height with scrolling off, so drags move the photo
            // rather than the page.
            Body.Padding(0).Height.BindTo(BodyScrollerWrapper.Height);

            await BodyScroller.SetEnableScrolling(false);

            ImageFile = Nav.Param<FileInfo>("file");
            OriginalImageSize = Zebble.Services.ImageService.GetPixelSize(ImageFile);
            // Keeps the photo's original proportions: height is width divided by the aspect ratio.
            // A ratio of 1.5 at width 300 gives 200.
            Photo.Stretch(Stretch.Fit).Height.BindTo(Photo.Width, x => 1 / OriginalImageSize.AspectRatio() * x);
            // The photo's top starts aligned with the frame's top edge.
            Photo.Margin.Top.BindTo(Overlay.Y);
            Photo.ImageData = ImageFile.ReadAllBytes();

            Overlay.Alignment(Alignment.Middle).Stretch(Stretch.Fit)
                .On(x => x.Pinching, OnPinching)
                .On(x => x.Panning, OnPanned);

            AdjustCovers();
        }

        private void AdjustCovers()
        {
            Overlay.Height.BindTo(Overlay.Width);
            Overlay.Y.BindTo(TopCover.Height);

            // The covers take up the space left around the square frame. With a wrapper of 600 and
            // a frame of 360, each cover is 120 high, the frame sits at Y 120 and the bottom cover
            // sits at Y 480.
            TopCover.Height.BindTo(BodyScrollerWrapper.Height, Overlay.Height, (x, y) => ((x - y) / 2).LimitMin(0));
            BottomCover.Height.BindTo(TopCover.Height);
            BottomCover.Y.BindTo(Overlay.Y, Overlay.Height, (x, y) => x + y);
        }

        async Task OnPinching(PinchedEventArgs args)
        {
            // Scale never drops below 1, so the photo is never smaller than its laid-out width. A
            // pinch is ignored if either axis would expose the frame.
            var targetScale = (Photo.ScaleX * args.ChangeScale).LimitMin(1);

            if (WouldExceedHorizontalFrame(targetScale, shiftX: 0)) return;
            if (WouldExceedVerticalFrame(targetScale, shiftY: 0)) return;

            Photo.Scale(targetScale);
        }

        async Task OnPanned(PannedEventArgs args)
        {
            if (IsPanning) return;
            IsPanning = true;

            UIWorkBatch.RunSync(() =>
            {
                var deltaX = args.To.X - args.From.X;

                // Each axis is checked on its own, so a diagonal drag can still slide along one
                // axis while blocked on the other.
                if (!WouldExceedHorizontalFrame(Photo.ScaleX, shiftX: deltaX))
                    Photo.Margin.Left.Set(Photo.Margin.Left.CurrentValue + deltaX);

                var deltaY = args.To.Y - args.From.Y;

                if (!WouldExceedVerticalFrame(Photo.ScaleX, shiftY: deltaY))
                    Photo.Margin.Top.Set(Photo.Margin.Top.CurrentValue + deltaY);

                IsPanning = false;
            });
        }

        bool WouldExceedHorizontalFrame(float scale, float shiftX)
        {
            // Scaling happens about the centre, so each edge moves by half the growth. With width
            // 300 and scale 1.2 (360), margin 0 gives a left edge of -30 and a right edge of 330,
            // which is allowed. A shift of 40 gives a left edge of 10, which is rejected.
            var scaledPhotoWidth = scale * Photo.ActualWidth;

            var leftMargin = Photo.Margin.Left.CurrentValue + shiftX;
            var xInSpaceAfterScale = leftMargin + ((Photo.ActualWidth - scaledPhotoWidth) / 2);

            var right = leftMargin + (Photo.ActualWidth / 2) + (scaledPhotoWidth / 2);

            // horizontal
            if (xInSpaceAfterScale > 0) return true;
            if (right < Photo.ActualWidth) return true;

            return false;
        }

        bool WouldExceedVerticalFrame(float scale, float shiftY)
        {
            var scaledPhotoHeight = scale * Photo.ActualHeight;

            var topMargin = Photo.Margin.Top.CurrentValue + shiftY;
            var yInSpaceAfterScale = topMargin + ((Photo.ActualHeight - scaledPhotoHeight) / 2);

            var bottom = topMargin + (Photo.ActualHeight / 2) + (scaledPhotoHeight / 2);

            // Unlike the horizontal check, the bounds here are the frame's top and bottom, not the
            // photo's own box.
            if (yInSpaceAfterScale > Overlay.ActualY) return true;
            if (bottom < Overlay.ActualBottom) return true;

            return false;
        }

        protected override async Task AddBackOrMenu()
        {
            // These replace the usual back or menu control with Cancel and Save in the nav bar.
            var cancel = new Button { Text = "Cancel" }.Background("#777777").On(x => x.Tapped, CancelTapped);
            var save = new Button { Text = "Save" }.Background(SolverioColors.Red).On(x => x.Tapped, SaveTapped);

            new[] { cancel, save }.Do(x => x.BorderRadius(7).Padding(0).Margin(null, null, null, 14, 7, 0, 7)
                .Height(30).Width(80).TextColor(Colors.White));

            await NavBar.AddButton(ButtonLocation.Left, cancel);
            await NavBar.AddButton(ButtonLocation.Right, save);
        }

        Task CancelTapped() => Nav.Back();

        Task<object> CreateUploadObject(byte[] data)
        {
            // Subtracting Body's absolute Y makes the bottom cover's position relative to the
            // captured Body.
            var absoluteY = Body.CalculateAbsoluteY();

            return Task.FromResult<object>(new
            {
                IsMobile = true,
                Converter = Device.Scale.ToDevice(Overlay.CalculateTotalWidth()),
                Top = Device.Scale.ToDevice(TopCover.CalculateTotalHeight()),
                Bottom = Device.Scale.ToDevice(BottomCover.CalculateAbsoluteY() - absoluteY),
                UserId = User.Current.UserId,
                UserTicket = User.Current.Ticket,
                Photo = data.ToBase64String()
            });
        }

        async Task SaveTapped()
        {
            // The frame is hidden only for the capture, so its image stays out of the screenshot.
            // The covers are still captured.
            Thread.UI.Run(() => Overlay.Opacity(0));
            var file = await Device.Screen.SaveAsImage(Body);
            Thread.UI.Run(() => Overlay.Opacity(0.5f));

            var payload = await CreateUploadObject(file.ReadAllBytes());
            // The captured file is deleted once its bytes are in the payload.
            file.Delete();

            try
            {
                JsonConvert.SerializeObject(payload);
                var response = await BaseApi.Post<string>(SolveRio.ConfiguredEndpoints.Of("userphoto", "https://userphoto.example") + "/upload", payload, OnError.Throw, true);

                // Any other reply is turned into an exception, so it reaches the same alert
                // handling.
                if (response == "OK")
                {
                    OnUploaded?.Invoke();
                    await Nav.Back();
                }
                else throw new Exception("Failed");
            }
            catch (Exception ex)
            {
                // An exception whose message is "Invalid photo" gets a specific alert. Any other
                // failure gets the generic retry message.
                if (ex.Message == "Invalid photo")
                    await Alert.Show("This photo is not valid. Please use another one.");
                else
                    await Alert.Show("Failed up upload the photo.\nPlease try again later.");
            }
        }
    }
}
