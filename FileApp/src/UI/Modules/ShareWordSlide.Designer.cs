namespace UI.Modules
{
    using Domain;
    using Olive;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using UI;
    using Zebble;
    using Zebble.Plugin;
    using Zebble.Services.Css;

    [Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Shares/ShareWordSlide.zbl")]
    partial class ShareWordSlide : Zebble.Plugin.RecyclerCarouselSlide<WordImageCard>
    {
        public Zebble.Canvas CardCanvas = new();
        public Zebble.ImageView WordImage = new();
        public Zebble.Canvas BlackHighlight = new();
        public Zebble.Stack TitleStack = new();
        public Zebble.TextView TitleTextView = new();
        public Zebble.TextView TitleTextViewShadow = new();
        public Zebble.TextView PhoneticTextView = new();
        public Zebble.TextView PhoneticTextViewShadow = new();
        public Zebble.TextView DescriptionTextView = new();
        public Zebble.TextView DescriptionTextViewShadow = new();
        public Zebble.Canvas FooterCanvas = new();
        public Zebble.Row FooterRow = new();
        public UI.Modules.UserImage ProfileImage = new();
        public Zebble.Stack FooterStack = new();
        public Zebble.TextView FooterTitleTextView = new();
        public Zebble.TextView FooterDescriptionTextView = new();
        public Zebble.ImageView StoreImage = new();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            ClipChildren = false;

            var __stack1 = new Stack { CssClass = "CardStack" };

            CardCanvas.Id = "CardCanvas";

            WordImage.Id = "WordImage";
            WordImage.Stretch = Stretch.Fill;
            WordImage.Bind(nameof(ImageView.Path), () => Item, x => x.Word.ImageUrl);

            BlackHighlight.Id = "BlackHighlight";

            TitleStack.Id = "TitleStack";

            var __stack2 = new Stack();

            var __canvas1 = new Canvas();

            TitleTextView.Id = "TitleTextView";
            TitleTextView.Bind(nameof(TextView.Text), () => Item, x => x.Word.ToString());

            TitleTextViewShadow.Id = "TitleTextViewShadow";
            TitleTextViewShadow.Bind(nameof(TextView.Text), () => Item, x => x.Word.ToString());

            var __canvas2 = new Canvas();

            PhoneticTextView.Id = "PhoneticTextView";
            PhoneticTextView.Wrap = false;
            PhoneticTextView.Bind(nameof(TextView.Text), () => Item, x => x.PhoneticText);

            PhoneticTextViewShadow.Id = "PhoneticTextViewShadow";
            PhoneticTextViewShadow.Wrap = false;
            PhoneticTextViewShadow.Bind(nameof(TextView.Text), () => Item, x => x.PhoneticText);

            var __canvas3 = new Canvas();

            DescriptionTextView.Id = "DescriptionTextView";
            DescriptionTextView.Bind(nameof(TextView.Text), () => Item, x => x.Word.PrimaryMeaning);

            DescriptionTextViewShadow.Id = "DescriptionTextViewShadow";
            DescriptionTextViewShadow.Bind(nameof(TextView.Text), () => Item, x => x.Word.PrimaryMeaning);

            FooterCanvas.Id = "FooterCanvas";

            FooterRow.Id = "FooterRow";

            ProfileImage.Id = "ProfileImage";
            ProfileImage.IsClickable = false;

            FooterStack.Id = "FooterStack";

            FooterTitleTextView.Id = "FooterTitleTextView";
            FooterTitleTextView.Text = "Join me on SolveRio";

            FooterDescriptionTextView.Id = "FooterDescriptionTextView";
            FooterDescriptionTextView.Text = "Let's perfect our English";

            StoreImage.Id = "StoreImage";
            StoreImage.Path = GetStoreImage();

            await __canvas1.AddRange(new View[] { TitleTextView, TitleTextViewShadow });

            await __canvas2.AddRange(new View[] { PhoneticTextView, PhoneticTextViewShadow });

            await __stack2.AddRange(new View[] { __canvas1, __canvas2 });

            await __canvas3.AddRange(new View[] { DescriptionTextView, DescriptionTextViewShadow });

            await FooterStack.AddRange(new View[] { FooterTitleTextView, FooterDescriptionTextView });

            await TitleStack.AddRange(new View[] { __stack2, __canvas3 });

            await FooterRow.AddRange(new View[] { ProfileImage, FooterStack, StoreImage });

            await CardCanvas.AddRange(new View[] { WordImage, BlackHighlight, TitleStack, FooterCanvas, FooterRow });

            await __stack1.Add(CardCanvas, awaitNativeSubviews: false);

            await Add(__stack1, awaitNativeSubviews: false);
        }

    }

}
