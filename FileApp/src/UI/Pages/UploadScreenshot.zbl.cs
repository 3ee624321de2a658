/*
 * Lets the user pick a photo from the albums, preview it and upload it as base64 in a queue
 * message. A single bindable byte array drives the whole form: IsSelected and IsEmpty derive from
 * it, and they switch between the placeholder and the preview, enable Submit and show Reset.
 * OnInitializing binds heights so the content area fills the space the other parts leave. After a
 * successful upload the form clears, and if the shared flag is set the page returns to EarnHearts
 * with a share reason.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using UI.Templates;
using Zebble;
using Zebble.Device;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Shares/UploadScreenshot.zbl")]
    class UploadScreenshot : NavbarPageEmpty
    {
        protected override async Task  InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            base.Title ="Upload Screenshot";
            var headerCenter = new Center();

            HeaderTextView.Id = "HeaderTextView";
            HeaderTextView.Text = "Upload a screenshot from your shared story’s views to claim 20 hearts.";
            HeaderTextView.TextAlignment = Alignment.Center;
            HeaderTextView.LineHeight = 24;
            HeaderTextView
                .Set(x => { x.Style.Width = 100.Percent(); })
                .Set(x => { x.Style.Font.Size = 16f; });

            ContentContainer.Id = "ContentContainer";

            Placeholder.Id = "Placeholder";
            Placeholder.AutoFlash = false;
            // The placeholder is the tap target for picking an image and is hidden once an image
            // is chosen.
            Placeholder
                .On(x => x.Tapped, SelectTapped)
                .Bind("Ignored", () => IsSelected);

            PlaceholderContent.Id = "PlaceholderContent";
            Icon.Id = "Icon";
            Choose.Id = "Choose";
            Choose.Text = "Choose an image";

            Preview.Id = "Preview";
            // Preview shows the selected bytes and is hidden while nothing is selected, the
            // opposite of Placeholder.
            Preview
                .Bind("ImageData", () => SelectedImage)
                .Bind("Ignored", () => IsEmpty);

            Actions.Id = "Actions";

            Submit.Id = "Submit";
            Submit.Text = "Submit";
            // Submit stays disabled until an image is selected, so SubmitTapped only runs with
            // data.
            Submit
                .On(x => x.Tapped, SubmitTapped)
                .Bind("Enabled", () => IsSelected);

            Reset.Id = "Reset";
            Reset.Text = "Upload another image";
            Reset
                .On(x => x.Tapped, ResetTapped)
                .Bind("Ignored", () => IsEmpty);

            await PlaceholderContent.AddRange(new View[] { Icon, Choose });
            await Placeholder.Add(PlaceholderContent, false);
            await headerCenter.Add(HeaderTextView, false);
            await ContentContainer.AddRange(new View[] { Placeholder, Preview });
            await Actions.AddRange(new View[] { Submit, Reset });
            await this.Body.AddRange(new View[] { headerCenter, ContentContainer, Actions });
        }

        public TextView HeaderTextView = new TextView();

        public Canvas ContentContainer = new Canvas();

        public Stack Placeholder = new Stack();

        public Stack PlaceholderContent = new Stack();

        public ImageView Icon = new ImageView();

        public TextView Choose = new TextView();

        public ImageView Preview = new ImageView();

        public Stack Actions = new Stack();

        public PrimaryButton Submit = new PrimaryButton();

        public TextView Reset = new TextView();

        /// <summary>
        /// Persisted flag; when it is set, a successful upload leads back to EarnHearts and then
        /// clears it.
        /// </summary>
        readonly BoolFlagFile Shared = new BoolFlagFile("AWordIsShared");
        readonly Bindable<byte[]> SelectedImage = new Bindable<byte[]>();
        /// <summary>
        /// Derived on demand from SelectedImage: true only when HasAny finds bytes, so resetting to
        /// null makes it false.
        /// </summary>
        Bindable<bool> IsSelected => SelectedImage.Get(x => x.HasAny());
        Bindable<bool> IsEmpty => IsSelected.Get(x => !x);

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // Content height is the body height minus its paddings, the actions, the header and
            // the container's top margin, floored at 200. Example: body 800, paddings 20 and 20,
            // actions 100, header 60, margin 10 gives 800 − 210 = 590.
            this.ContentContainer.Height.BindTo(
                new Length[]
                {
                    Body.Height,
                    Body.Padding.Top,
                    Body.Padding.Bottom,
                    Actions.Height,
                    HeaderTextView.Height,
                    ContentContainer.Margin.Top
                }
                , values => (values[0] - values.Skip(1).Sum()).LimitMin(200));

            // The placeholder takes half the content height, but no less than 200: 590 gives 295,
            // while 300 gives 200.
            Placeholder.Height.BindTo(ContentContainer.Height, cch => (cch / 2).LimitMin(200));
            // Centres the placeholder content vertically: with a placeholder of 295 and content of
            // 95, the top margin is (295 − 95) / 2 = 100.
            PlaceholderContent.Margin.Top.BindTo(Placeholder.Height, PlaceholderContent.Height, (ph, pch) => (ph - pch) / 2);
            Preview.Height.BindTo(ContentContainer.Height);
        }

        /// <summary>
        /// Nothing changes unless album permission is granted and the picked file exists, so a
        /// denial keeps any earlier selection.
        /// </summary>
        async Task SelectTapped()
        {
            if (await Device.Permissions.Request(Device.Permission.Albums) == PermissionResult.Granted)
            {
                var photo = await Device.Media.PickPhoto();
                if (await photo.ExistsAsync())
                {
                    var bytes = await photo.ReadAllBytesAsync();

                    SelectedImage.Set(bytes);
                }
            }
        }

        async Task SubmitTapped()
        {
            // Offline, only a toast is shown; the waiting indicator is never opened.
            if (await Session.IsOffline())
            {
                Alert.Toast("Network is not available.").RunInParallel();
                return;
            }

            // The finally block hides the waiting indicator even if encoding or sending throws.
            try
            {
                await Waiting.Show();
                var imageContent = Convert.ToBase64String(SelectedImage.Value);
                await new ShareContentQueueMessage(imageContent).Send();
                ResetForm();
                Alert.Toast("The screenshot has been uploaded.").RunInParallel();
                // Navigation runs before the flag is cleared, so if NavigateBack throws, the flag
                // stays set for the next upload.
                if (Shared.IsSet())
                {
                    await NavigateBack();
                    Shared.Set(false);
                }
            }
            finally
            {
                await Waiting.Hide();
            }
        }

        void ResetTapped() => ResetForm();

        void ResetForm() => SelectedImage.Set(null);


        static Task NavigateBack()
        {
            // A fresh Guid goes with every call, so each navigation carries a distinct Id beside
            // the Share reason.
            return Nav.GoBack<EarnHearts>(new { Reason = HeartTransaction.Share, Id = Guid.NewGuid().ToString() });
        }
    }
}
