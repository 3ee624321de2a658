/*
 * Shows one ProTip as a carousel slide: a header with title, play and translate icons, then the
 * description, an optional image and an example, with a blur cover over it when the tip is locked.
 * After rendering, the slide subscribes to Item changes, and each change reruns ResetState.
 * ResetState decides the lock, adapts the layout to image or no-image mode, and may generate and
 * load an image. The daily limit flag, the remaining free allowance and the permitted list are
 * static, so every slide in the process shares them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;
using Zebble.Mvvm;
using Olive;
using Zebble.Plugin;
using System.Text;
using Domain;
using SolveRio;
using UI.Modules;
using VM.Pages;

namespace UI.Pages
{
    internal class TipSlide : Canvas, IRecyclerCarouselSlide<ProTip>
    {
        /// <summary>
        /// Holds the date on which the free limit was reached. Because it is compared with
        /// DateTime.Today, tips stay locked for the rest of that day.
        /// </summary>
        static readonly DateTimeFlagFile LimitedFlag = new("limited-protips");
        /// <summary>
        /// Number of unlocked tips still available to non-Pro users in this process.
        /// CheckIfOverLimit decrements it, and the shown code never refills it.
        /// </summary>
        static int FreeAllowance = 5;
        /// <summary>
        /// Tips already granted a free view. Showing one of them again, for example in a recycled
        /// slide, does not use up the allowance a second time.
        /// </summary>
        static List<ProTip> Permitted = new();
        /// <summary>
        /// IDs of words whose images already exist, read once from a gzipped, UTF-8, pipe-separated
        /// list. For example "3|17" becomes {3, 17}. LoadImage generates images for words missing
        /// from this set.
        /// </summary>
        static HashSet<int> PreGenerated = IO.File("TipsWithImages.gz").ReadAllBytes().UnGZip().ToString(Encoding.UTF8).Split('|').Select(x => x.FastToInt()).ToHashSet();
        public ContentFrame TipsFrame = new();
        readonly Bindable<bool> IsLocked = new();
        Bindable<bool> IsCollocation => Item.Get(x => x.IsCollocation());
        Bindable<Word> Word => Item.Get(x => x.Sense?.Word);
        Bindable<bool> IsPrimary => Item.Get(x => x.Sense?.ID == Word.Value?.PrimarySenseId);
        /// <summary>
        /// Images appear only for tips that are not collocations and that belong to the word's
        /// primary sense.
        /// </summary>
        Bindable<bool> NeedsImages => IsCollocation.Get(x => !x && IsPrimary);
        /// <summary>
        /// Reads IsLocked.Value when evaluated, so the URL can depend on the lock state decided in
        /// CheckIfOverLimit.
        /// </summary>
        Bindable<Uri> ImageUrl => Item.Get(x => x?.ImageUrl(IsLocked.Value)?.AsUri());
        Bindable<bool> SmartWordEnabled => ViewModel.The<VM.Pages.NewLearn>().FromOnboarding.Get(x => !x);
        Bindable<bool> AutoTranslateFirstSlide => IsFirstSlide.Get(x => x && ViewModel.The<VM.Pages.NewLearn>().FromOnboarding);
        /// <summary>
        /// When there is no parent carousel, the right side is null, so a non-null item is not
        /// treated as the first slide.
        /// </summary>
        Bindable<bool> IsFirstSlide => Item.Get(x => x == FindParent<TipsCarousel>()?.DataSource.FirstOrDefault());

        public Bindable<ProTip> Item { get; } = new();
        /// <summary>
        /// A locked tip replaces its description with an upsell line that names the word.
        /// </summary>
        public Bindable<string> TipUsage => IsLocked.Get(x => !x ? Item.Value.Description : $"Get Pro for advanced tips to use {Word.Value?.Text} correctly.");
        public Spacer HeaderRow = new();
        public Subtitle Header = new();
        public DynamicPlayPauseIcon PlayButton = new();
        public TranslateIcon TranslateIcon = new();
        public Stack TipContent = new();
        public SmartText Description = new();
        public ImageView Image = new();
        public Icon QuoteIcon = new();
        public ContentFrame ExampleContainer = new();
        public SmartText Example = new();
        public BlurCover Cover = new();
        public Bindable<bool> IsButtonsShown = new();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            TipsFrame.Id = "TipsFrame";
            TipsFrame
                .Set(x => x.Style.BorderRadius = 15)
                .Set(x => StylesheetPropertyExtensions.Padding(x.Style, 0));

            HeaderRow.Id = "HeaderRow";
            HeaderRow.Direction = RepeatDirection.Horizontal;

            Header.Id = "Header";
            Header.AdjustFont = 18;
            Header
                .Bind("TextColor", () => SolveRioColors.Violet3.OrIfDark(SolveRioColors.Turquoise))
                .Bind("Text", () => Item, x => x.Title)
                .Set(x => x.Style.Font.Size = 18)
                .Set(x => x.Style.Margin.Top = 3);

            PlayButton.Id = "PlayButton";
            PlayButton
                .Bind("Ignored", () => Item, x => x.IsCollocation())
                .Set(x => x.Style.Height = 28)
                .Set(x => x.Style.Width = 28)
                .Set(x => x.Style.Margin.Left = 5);

            TranslateIcon.Id = "TranslateIcon";
            TranslateIcon
                .Bind("Source", () => Item)
                .Bind("AutoTranslate", () => AutoTranslateFirstSlide)
                .Set(x => x.Style.Margin.Top = 0)
                .Set(x => x.Style.Margin.Left = 5);

            TipContent.Id = "TipContent";
            TipContent.ClipChildren = false;
            TipContent.Bind("BackgroundColor", () => SolveRioColors.Frame);

            var descriptionRow = new Spacer();

            Description.Id = "Description";
            Description
                .Bind("Word", () => Item, x => x.Word)
                .Bind("SourceText", () => TipUsage)
                .Bind("Italic", () => IsLocked)
                .Bind("JustReviewOnTapped", () => IsButtonsShown)
                .Bind("Enabled", () => SmartWordEnabled);

            var descriptionTranslation = new TranslateBox()
                .Bind("OriginalText", () => TipUsage)
                .Bind("Word", () => Item, x => x.Word);

            Image.Id = "Image";
            Image.Path = "Images/art/5-min.png";
            Image.Stretch = Stretch.Fill;
            Image.AutoFlash = false;
            Image
                .On(x => x.Tapped, () => PlayButton.OnTapped())
                .Bind("Ignored", () => NeedsImages, x => !x)
                .Set(x => x.Style.Height = new Length.BindingLengthRequest(Width, a => (a - 20) * 0.9f));

            // The negative top margin pulls the example row up so it overlaps the content above
            // it.
            var exampleRow = new Spacer().Set(x => x.Style.Margin.Top = -15);

            QuoteIcon.Id = "QuoteIcon";
            QuoteIcon.Of = "quote";
            QuoteIcon.Absolute = true;
            QuoteIcon.ZIndex = 20;
            // The quote icon appears only in no-image mode. It is placed absolutely, 5 below the
            // top of ExampleContainer.
            QuoteIcon
                .Bind("Ignored", () => NeedsImages)
                .Set(x => x.Style.X = 36)
                .Set(x => x.Style.Y = new Length.BindingLengthRequest(ExampleContainer.Y, a => a + 5));

            ExampleContainer.Id = "ExampleContainer";
            ExampleContainer.Bind("BackgroundColor", () => SolveRioColors.Shade2);

            Example.Id = "Example";
            Example.Lg = true;
            Example.Bold = true;
            Example
                .Bind("Word", () => Item, x => x.Word)
                .Bind("Enabled", () => SmartWordEnabled)
                .Bind("SourceText", () => Item, x => x.Example);

            var exampleTranslation = new TranslateBox()
                .Bind("OriginalText", () => Item, x => x.Example);

            Cover.Id = "Cover";
            Cover.Frame = TipsFrame;
            Cover.ShiftButton = true;
            Cover
                .On(x => x.Tapped, TapCover)
                .Bind("Ignored", () => IsLocked, x => !x)
                .Set(x => x.Style.Padding.Top(45));

            // Builds the tree from the inside out, so each container is filled before it is added
            // to its parent.
            await ExampleContainer.AddRange(new View[] { Example, exampleTranslation });
            await descriptionRow.AddRange(new View[] { Description, descriptionTranslation });
            await exampleRow.AddRange(new View[] { QuoteIcon, ExampleContainer });
            await HeaderRow.AddRange(new View[] { Header, PlayButton, TranslateIcon });
            await TipContent.AddRange(new View[] { descriptionRow, Image, exampleRow });
            await TipsFrame.AddRange(new View[] { HeaderRow, TipContent });
            await this.AddRange(new View[] { TipsFrame, Cover });
        }

        public override async Task OnRendered()
        {
            await base.OnRendered();

            // Subscribes only after rendering, then calls ResetState right away for the item that
            // is already bound.
            Item.Changed += ResetState;
            ResetState();

            // Buttons are off when the slide sits inside a DefinitionPopUp. This value drives the
            // description's JustReviewOnTapped.
            IsButtonsShown.Set(FindParent<DefinitionPopUp>() == null);
        }

        public override void Dispose()
        {
            Item.Changed -= ResetState;
            base.Dispose();
        }

        void ResetState()
        {
            UIWorkBatch.RunSync(async () =>
            {
                // The lock check runs first because the image URL chosen in AdaptMode and
                // LoadImage reads IsLocked.
                await CheckIfOverLimit();

                AdaptMode();

                PlayButton.Content = Item.Value;
                Cover.ShowButton.Set(NeedsImages);

                await TranslateIcon.Reset();
            });
        }

        void AdaptMode() => UIWorkBatch.RunSync(() =>
        {
            // Image mode uses a -15 top margin and tighter padding. No-image mode keeps a 45 top
            // padding to make room for the absolute quote icon.
            ExampleContainer.Margin(top: NeedsImages ? -15 : 0);

            if (NeedsImages)
                ExampleContainer.Padding(12, 15);
            else
                ExampleContainer.Padding(20, top: 45);

            // Not awaited, so the batch finishes before the image loads.
            if (NeedsImages) LoadImage().ConfigureAwait(false);
        });

        async Task LoadImage()
        {
            // The slide can be disposed while the image is generated, so disposal is checked
            // before and after the await.
            if (Image.IsDisposing) return;

            // Generates an image only for a known word that is missing from the pre-generated set.
            if (Word.Value != null && PreGenerated.Lacks(Word.Value?.ID))
            {
                await ContentUtil.GenerateImage(Item).ConfigureAwait(false);
                if (Image.IsDisposing) return;
            }

            if (ImageUrl.Value == null) return;

            Image.Path(ImageUrl.Value.ToString());
        }

        /// <summary>
        /// Tapping the lock cover calls Peek on the ProTips feature.
        /// </summary>
        Task TapCover() => Domain.Feature.ProTips.Peek();
        
        /// <summary>
        /// Decides whether this tip is locked. Each early return leaves it unlocked, and the
        /// finally block always publishes the result to IsLocked.
        /// </summary>
        async Task CheckIfOverLimit()
        {
            var isLocked = false;

            try
            {
                if (IsCollocation) return;
                if (Permitted.Contains(Item)) return;
                if (UserSession.Current.IsNativeChild()) return;
                if (ViewModel.The<VM.Pages.NewLearn>().FromOnboarding) return;
                if (BillingContext.Current.HasPro()) return;
                if (Failed()) return;

                // The limit was already reached today. The example is cut to 40 characters with a
                // lock mark, and the tip locks without using any allowance.
                if (LimitedFlag.IsSet() && LimitedFlag.Value() == DateTime.Today)
                {
                    Example.Text = Example.Text.Summarize(40) + "🔒";
                    isLocked = true;
                    return;
                }

                // With an allowance of 5, the first five distinct tips stay unlocked and are
                // remembered. The sixth tip goes on to the wait below.
                if (FreeAllowance > 0)
                {
                    FreeAllowance--;
                    Permitted.Add(Item);
                    return;
                }

                // Polls 19 times, 200 ms apart (about 3.8 s), for both page and slide to be on
                // screen. If the slide fails meanwhile, it stays unlocked. If it never becomes
                // visible, the loop ends and the tip locks anyway.
                for (int attempt = 20; attempt > 1; attempt--)
                {
                    if (Failed()) return;
                    if (Page.IsVisibleOnScreen() && this.IsVisibleOnScreen()) break;
                    await Task.Delay(200.Milliseconds());
                }

                // Recording today makes later slides take the earlier branch and lock at once.
                LimitedFlag.Set(DateTime.Today);
                isLocked = true;
            }
            finally
            {
                IsLocked.Set(isLocked);
            }

            // True when the slide or its parent is being disposed, or when the slide is not
            // attached to a page.
            bool Failed() => IsDisposing || Parent?.IsDisposing == true || Page == null;
        }
    }
}
