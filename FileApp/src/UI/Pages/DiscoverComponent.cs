/*
 * Builds a tappable card: a grid of ten square images in two rows of five, above a violet badge
 * with an icon and a translated "Discover" label, with the model's title in small text below it.
 * InitializeFromMarkup creates every child view first, then nests them from the innermost
 * containers outward, and adds the finished frame to this stack last. Tapping anywhere on the
 * frame calls the view model's Tap.
 */
namespace UI.Pages
{
    using System;
    using Zebble;
    using Olive;
    using System.Linq;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using System.ComponentModel;
    using Zebble.Mvvm;
    using Zebble.Services.Css;


    [Olive.EscapeGCop("Auto-generated")]
    [SourceCode("Views/Home/DiscoverComponent.zbl")]
    [CacheView]
    class DiscoverComponent : Stack, ITemplate<VM.Pages.DiscoverComponent>
    {
        /// <summary>
        /// The view model is resolved through ViewModel.The when this view is created, and every
        /// path and binding below reads from it.
        /// </summary>
        public VM.Pages.DiscoverComponent Model = ViewModel.The<VM.Pages.DiscoverComponent>();

        protected override async Task InitializeFromMarkup()
        {
            // The base markup initialization finishes before any children are built or added.
            await base.InitializeFromMarkup();

            var __contentFrame1 = new ContentFrame { Edge = true }.On(x => x.Tapped, () => Model.Tap()).Set(x => x.Style.Margin.Bottom = 10);

            var __hSpacer1 = new HSpacer();

            var __stack1 = new Stack().Set(x => x.Style.Width = Zebble.Length.AutoStrategy.Container);

            var __row1 = new Row().Set(x => x.Style.Margin.Bottom = 7);

            // Each tile reads one index of WordImages.Value, from 0 to 9. A null Value gives null
            // through the ?. operator, and a missing index gives null through ElementAtOrDefault.
            // With three images, for example, tiles four to ten get a null Path instead of
            // throwing. Paths are read once here, not bound.
            var __lazyImage1 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(0) }.Set(x => x.Style.Width = 18.Percent()).Set(x => x.Style.Margin.Right = 7);

            var __lazyImage2 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(1) }.Set(x => x.Style.Width = 18.Percent()).Set(x => x.Style.Margin.Right = 7);

            var __lazyImage3 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(2) }.Set(x => x.Style.Width = 18.Percent()).Set(x => x.Style.Margin.Right = 7);

            var __lazyImage4 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(3) }.Set(x => x.Style.Width = 18.Percent()).Set(x => x.Style.Margin.Right = 7);

            // The last tile in each row has no right margin, so a row is five times 18% (90%) plus
            // four 7-unit gaps.
            var __lazyImage5 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(4) }.Set(x => x.Style.Width = 18.Percent());

            var __row2 = new Row();

            var __lazyImage6 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(5) }.Set(x => x.Style.Width = 18.Percent()).Set(x => x.Style.Margin.Right = 7);

            var __lazyImage7 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(6) }.Set(x => x.Style.Width = 18.Percent()).Set(x => x.Style.Margin.Right = 7);

            var __lazyImage8 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(7) }.Set(x => x.Style.Width = 18.Percent()).Set(x => x.Style.Margin.Right = 7);

            var __lazyImage9 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(8) }.Set(x => x.Style.Width = 18.Percent()).Set(x => x.Style.Margin.Right = 7);

            var __lazyImage10 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(9) }.Set(x => x.Style.Width = 18.Percent());

            var __stack2 = new Stack().Set(x => x.Style.Padding.Top = 10);

            var __stack3 = new Stack().Set(x => x.Style.BackgroundColor = Domain.SolveRioColors.Violet7).Set(x => x.Style.BorderRadius = 7.5f).Set(x => StylesheetPropertyExtensions.Padding(x.Style, 12));

            var __center1 = new Center();

            var __icon1 = new Icon { Of = "home-brain", Sm = true }.Set(x => x.Style.Margin.Right = 7);

            var __bold1 = new Bold { Text = "Discover", Translate = true }.Bind("TextColor", () => Domain.SolveRioColors.White).Set(x => x.Style.Width = Zebble.Length.AutoStrategy.Content);

            // The text comes from Model.Title through Bind, unlike the image paths, which are
            // plain assignments.
            var __light1 = new Light { Xxs = true, TextAlignment = Zebble.Alignment.Middle }.Bind("TextColor", () => Domain.SolveRioColors.Text7).Bind("Text", () => Model.Title).Set(x => x.Style.Padding.Top = 7);

            // The rows and the badge are filled before they are placed into their parents.
            await __row1.AddRange(__lazyImage1, __lazyImage2, __lazyImage3, __lazyImage4, __lazyImage5);

            await __row2.AddRange(__lazyImage6, __lazyImage7, __lazyImage8, __lazyImage9, __lazyImage10);

            await __center1.AddRange(__icon1, __bold1);

            await __stack1.AddRange(__row1, __row2);

            await __stack3.Add(__center1);

            await __hSpacer1.Add(__stack1);

            await __stack2.AddRange(__stack3, __light1);

            // The image grid comes first inside the frame, then the badge and the title.
            await __contentFrame1.AddRange(__hSpacer1, __stack2);

            await Add(__contentFrame1);
        }
    }
}
