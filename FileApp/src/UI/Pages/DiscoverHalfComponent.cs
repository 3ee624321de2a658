/*
 * Builds a tappable card for a DiscoverComponent view model: a two-by-two grid of square images
 * from the model's word image list, a violet strip with an icon and translated "Discover" label,
 * and the model's title below. InitializeFromMarkup creates every child first, then nests them
 * from the innermost rows out, finishing by adding the frame to this stack. Tapping the frame
 * calls Model.Tap.
 */
#pragma warning disable
using Zebble.Services.Css;
using System;
using System.Linq;
using System.Threading.Tasks;
using Olive;
using System.Collections.Generic;
using Zebble;
using VM.Pages;
using Olive;

namespace UI.Pages
{
    [Zebble.CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Home/DiscoverHalfComponent.zbl")]
    class DiscoverHalfComponent : global::Zebble.Stack, global::Zebble.ITemplate<VM.Pages.DiscoverComponent>, global::Zebble.ITemplate
    {
		/// <summary>
		/// Fetched through ViewModel.The when the view is constructed; every image path and binding
		/// below reads from this instance.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("CodeQuality", "IDE0051:Remove unused private members", Justification = "Designer")] public VM.Pages.DiscoverComponent Model = Zebble.Mvvm.ViewModel.The<VM.Pages.DiscoverComponent>(); 
        protected override async Task InitializeFromMarkup()
        {
            // Runs the base stack's own markup setup before any children are attached.
            await base.InitializeFromMarkup();
            var __contentFrame1 = new ContentFrame { Edge = true }.On(x => x.Tapped, () => Model.Tap()).Set(x => x.Style.Margin.Bottom(10));

            var __center1 = new Center().Set(x => x.Style.Margin.Bottom(7));
            // ElementAtOrDefault with ?. gives a null Path when WordImages.Value is null or too
            // short. With three paths, only the fourth image gets null. Paths are assigned once
            // here rather than bound.
            var __lazyImage1 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(0) }.Set(x => x.Style.Width(45.Percent())).Set(x => x.Style.Margin.Right(7));
            var __lazyImage2 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(1) }.Set(x => x.Style.Width(45.Percent()));
            var __center2 = new Center().Set(x => x.Style.Margin.Bottom(15));
            var __lazyImage3 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(2) }.Set(x => x.Style.Width(45.Percent())).Set(x => x.Style.Margin.Right(7));
            var __lazyImage4 = new LazyImage { Square = true, Path = Model.WordImages.Value?.ElementAtOrDefault(3) }.Set(x => x.Style.Width(45.Percent()));
            var __stack1 = new Zebble.Stack().Set(x => x.Style.BackgroundColor = Domain.SolveRioColors.Violet7).Set(x => x.Style.BorderRadius = 7.5f).Set(x => x.Style.Padding(12));
            var __center3 = new Center();
            var __icon1 = new Icon { Of = "home-brain", Sm = true }.Set(x => x.Style.Margin.Right(7));
            var __bold1 = new Bold { Text = "Discover", Translate = true }.Bind("TextColor", () => Domain.SolveRioColors.White).Set(x => x.Style.Width(Zebble.Length.AutoStrategy.Content));
            // Text is bound rather than assigned, unlike the image paths.
            var __info1 = new Info { Translate = true }.Bind("Text", () => Model.Title).Set(x => x.Style.Margin.Top(10));
            // Each add is awaited, so the inner rows and header are filled before they join the
            // frame.
            await __center3.AddRange(__icon1, __bold1);
            await __center1.AddRange(__lazyImage1, __lazyImage2);
            await __center2.AddRange(__lazyImage3, __lazyImage4);
            await __stack1.Add(__center3);
            await __contentFrame1.AddRange(__center1, __center2, __stack1, __info1);
            await this.Add(__contentFrame1);
        }
    }
}
