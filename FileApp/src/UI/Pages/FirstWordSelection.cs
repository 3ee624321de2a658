/*
 * Builds the onboarding page where the user picks a first word to learn. A CollectionView renders
 * each entry of Model.Items with the nested ItemView template. The footer row offers Skip, which
 * calls TapSkip, and Learn Now, which calls TapContinue. Learn Now is enabled only while
 * Model.HasSelected is true. Each item card forwards its tap to its own item view model's
 * SelectWord, which is what feeds the page's selection state.
 */
namespace UI.Pages
{
    using Olive;
    using System;
    using System.Threading.Tasks;
    using VM.Pages;
    using Zebble;
    using Zebble.Mvvm;
    using Zebble.Services.Css;
    using Domain;
    [Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Onboarding/FirstWordSelection.zbl")]
    class FirstWordSelection : OnboardingPage<VM.Pages.FirstWordSelection>
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // Each item slot is given a fixed size of 376.
            var CollectionView1 = new CollectionView<VM.Pages.FirstWordSelection.Item, ItemView> { Source = Model.Items, ItemSize = 376 };

            var __Row1 = new Row
            {
            };

            var __HGap1 = new HGap
            {
                Sm = true,
            };

            var SecondaryButton = new SecondaryButton { Text = "Skip", Translate = true, Enabled = true };

            var __SecondaryButton1 = SecondaryButton.On(x => x.Tapped, () => Model.TapSkip());

            var __HGap2 = new HGap
            {
                Sm = true,
            };

            // The binding keeps Enabled in step with Model.HasSelected, so Learn Now can only be
            // tapped once a word is selected.
            var PrimaryButton = new PrimaryButton { Text = "Learn Now", Translate = true }.Bind("Enabled", () => Model.HasSelected);

            var __PrimaryButton1 = PrimaryButton.On(x => x.Tapped, () => Model.TapContinue());

            var __HGap3 = new HGap
            {
                Sm = true,
            };

            // The gaps on both sides and between the buttons give the two footer buttons small
            // spacing inside the row.
            await __Row1.AddRange(__HGap1, __SecondaryButton1, __HGap2, __PrimaryButton1, __HGap3);
            await Content.Add(CollectionView1);
            await Footer.Add(__Row1);
        }

        [CacheView]
        [Olive.EscapeGCop("Auto-generated"), SourceCode("Views/Onboarding/FirstWordSelection.zbl")]
        public class ItemView : Stack, ITemplate<VM.Pages.FirstWordSelection.Item>
        {
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                var __VGap1 = new VGap
                {
                    Xl = true,
                };

                var __Center1 = new Center { };

                // The whole panel is the tap target. Tapping anywhere on it selects this item
                // through Model.SelectWord.
                var __FittedSpacer1 = new FittedSpacer().Bind("BackgroundColor", () => SolveRioColors.White).On(x => x.Tapped, () => Model.SelectWord()).Set(x =>
                    {
                        x.Style.Margin(bottom: 15);
                    }).Set(x => x.Style.BorderRadius = 15f).Set(x => x.Style.Padding(0));

                // The text height follows ImageContainer.Height times 0.2. With a 304-high
                // container the text area is 60.8 high.
                var __Bold1 = new Bold(null) { TextAlignment = Alignment.Center }.Bind("Text", () => Model.WordText).Bind("TextColor", () => SolveRioColors.Grape2).Set(x => x.Style.Height = new Zebble.Length.BindingLengthRequest(ImageContainer.Height, ich => ich * 0.2f)).Set(x => x.Style.Font.Size = 30f);

                ImageContainer.Id = nameof(ImageContainer);

                // The size is computed once from the root's ActualHeight and ActualWidth when this
                // runs, not bound to them. An 800 by 400 root gives a 304 by 280 container.
                ImageContainer.Set(x =>
                    {
                        x.Style.Height(View.Root.ActualHeight * .38f);
                    }).Set(x => x.Style.Width(View.Root.ActualWidth * .7f));

                // Menu and video are turned off, so only the background for the bound Sense is
                // shown.
                var __VideoWordBackground1 = new VideoWordBackground { ShowMenu = false, AllowVideo = false }.Bind("Sense", () => Model.Sense);

                var __VGap2 = new VGap
                {
                    Lg = true,
                };

                await ImageContainer.Add(__VideoWordBackground1);
                await __FittedSpacer1.AddRange(__Bold1, ImageContainer);
                await __Center1.Add(__FittedSpacer1);
                await AddRange(__VGap1, __Center1, __VGap2);
            }

            /// <summary>
            /// The item view model is resolved through ViewModel.The when the template is
            /// constructed, and every binding above reads from it.
            /// </summary>
            public VM.Pages.FirstWordSelection.Item Model = ViewModel.The<VM.Pages.FirstWordSelection.Item>();
            public Canvas ImageContainer = new();
        }
    }
}
