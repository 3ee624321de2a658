/*
 * Builds a practice section: a title, then a row of three tappable tiles for vocabulary, writing
 * and speaking. Each tile is a stack holding an image and a spacer that carries a centered,
 * translated caption. A tap on a tile calls the matching method on the view model held in Model.
 * Every view is created first, and the tree is then put together from the innermost captions
 * outward.
 */
#nullable enable
#pragma warning disable
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services.Css;
using Olive;

namespace UI.Pages
{
    using VC = Zebble.ITemplate;

    [CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [SourceCode("Views/Home/PracticeComponent.zbl")]
    internal class PracticeComponent : Zebble.Stack, Zebble.ITemplate<VM.Pages.PracticeComponent>
    {
        /// <summary>
        /// The view model is obtained from ViewModel.The when the component is constructed, and
        /// each tile's tap handler calls one of its methods.
        /// </summary>
        public VM.Pages.PracticeComponent Model = Zebble.Mvvm.ViewModel.The<VM.Pages.PracticeComponent>();
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var __homePageTitle1 = new HomePageTitle
            {
                Text = "Practice with Lexi",
                Desc = "Your AI tutor for reading, writing and speaking.",
            };

            var __row1 = new Row();

            // The vocabulary tile has a fixed height of 145, its background bound to Frame6, and a
            // 7.5 right margin to keep it apart from the next tile.
            var __stack1 = new Zebble.Stack().Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Frame6).On(v => v.Tapped, () => Model.WordChatPageTapped())
                .Set(x => x.Height = 145)
            .Set(x => x.Style.Margin.Right = 7.5f);

            // The image height follows the container, and its width is set the same way in the
            // next statement.
            var vocabularyImage = new LazyImage { Path = "Images/Lexi/Lexi-Vocabulary2.png" }
                .Set(x => x.Height = Length.AutoStrategy.Container);

            var __lazyImage1 = vocabularyImage
                .Set(x => x.Width = Length.AutoStrategy.Container);

            var __spacer1 = new Spacer();

            var __middle1 = new Middle();

            // Each caption is marked Xs, is translated and centered, and takes its text color from
            // a binding to Text2.
            var __bold1 = new Bold
            {
                Xs = true,
                Text = "Vocabulary",
            }
                .Set(x => {x.Translate = true;x.TextAlignment = Zebble.Alignment.Center;})
            .Bind(x => x.TextColor, () => Domain.SolveRioColors.Text2);

            // The writing tile has the same layout as the vocabulary tile, including the right
            // margin, and a tap calls WritingTapped.
            var __stack2 = new Zebble.Stack().Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Frame6).On(v => v.Tapped, () => Model.WritingTapped())
                .Set(x => x.Height = 145)
            .Set(x => x.Style.Margin.Right = 7.5f);

            var writingImage = new LazyImage { Path = "Images/Lexi/Lexi-Writing2.png" }
                .Set(x => x.Height = Length.AutoStrategy.Container);

            var __lazyImage2 = writingImage
                .Set(x => x.Width = Length.AutoStrategy.Container);

            var __spacer2 = new Spacer();

            var __middle2 = new Middle();

            var __bold2 = new Bold
            {
                Xs = true,
                Text = "Writing",
            }
                .Set(x => {x.Translate = true;x.TextAlignment = Zebble.Alignment.Center;})
            .Bind(x => x.TextColor, () => Domain.SolveRioColors.Text2);

            // The speaking tile is last in the row, so it has no right margin, and a tap calls
            // GeneralChatPageTapped.
            var __stack3 = new Zebble.Stack().Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Frame6).On(v => v.Tapped, () => Model.GeneralChatPageTapped())
                .Set(x => x.Height = 145);

            var speakingImage = new LazyImage { Path = "Images/Lexi/Lexi-Speaking2.png" }
                .Set(x => x.Height = Length.AutoStrategy.Container);

            var __lazyImage3 = speakingImage
                .Set(x => x.Width = Length.AutoStrategy.Container);

            var __spacer3 = new Spacer();

            var __middle3 = new Middle();

            var __bold3 = new Bold
            {
                Xs = true,
                Text = "Speaking",
            }
                .Set(x => {x.Translate = true;x.TextAlignment = Zebble.Alignment.Center;})
            .Bind(x => x.TextColor, () => Domain.SolveRioColors.Text2);

            // Assembly: each caption goes into its Middle, each Middle into its Spacer, then image
            // and spacer into each tile, the tiles into the row, and finally the title and the row
            // into this stack.
            await __middle1.Add(__bold1, setParent: false);

            await __middle2.Add(__bold2, setParent: false);

            await __middle3.Add(__bold3, setParent: false);

            await __spacer1.Add(__middle1, setParent: false);

            await __spacer2.Add(__middle2, setParent: false);

            await __spacer3.Add(__middle3, setParent: false);

            await __stack1.AddRange(new View[]{__lazyImage1,__spacer1});

            await __stack2.AddRange(new View[]{__lazyImage2,__spacer2});

            await __stack3.AddRange(new View[]{__lazyImage3,__spacer3});

            await __row1.AddRange(new View[]{__stack1,__stack2,__stack3});

            await AddRange(new View[]{__homePageTitle1,__row1});
        }
    }
}
