/*
 * Builds a review card with a due count, a row of word images and a Start button, and calls
 * Model.TapReview when the card is tapped. After initialization, the image row gets four
 * placeholders sized from its measured width. Each time the page is shown or revisited, the model
 * is reloaded and the placeholders are filled from its word image paths.
 */
#nullable enable
#pragma warning disable
using System;
using System.Linq;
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
    [SourceCode("Views/Home/ReviewComponent.zbl")]
    internal class ReviewComponent : Zebble.Stack, Zebble.ITemplate<VM.Pages.ReviewComponent>
    {
        public VM.Pages.ReviewComponent Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ReviewComponent>();
        /// <summary>
        /// The Images field is created up front so that OnInitialized can fill it after the markup
        /// tree exists.
        /// </summary>
        public Row Images = new Row();
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var __homePageTitle1 = new HomePageTitle
            {
                Text = "Today's Reviews",
                Desc = "Words and phrases due for review.",
            }
                .Set(x => x.Style.Margin.Top = -15);

            var __contentFrame1 = new ContentFrame
            {
                Edge = true,
            }.On(v => v.Tapped, () => Model.TapReview())
                .Set(x => x.Style.Margin.Bottom = 10);

            var __row1 = new Row();

            // The count text is bound to Model.TotalCount, but the font size is read once here
            // rather than bound.
            var __bold1 = new Bold
            {
                Bolder = true,
                FontSize = TotalCountFontSize,
                TextAlignment = Zebble.Alignment.Center,
            }.Bind(x => x.Text, () => Model.TotalCount)
                .Bind(x => x.TextColor, () => Domain.SolveRioColors.Violet7.OrIfDark(Domain.SolveRioColors.Turquoise))
                .Set(x => x.Width = 80)
            .Set(x => x.Style.Margin.Right = 10)
            .Set(x => x.Height = 60);

            var __stack1 = new Zebble.Stack()
                .Set(x => x.Style.Margin.Bottom = 10);

            Images.Id = "Images";

            var __stack2 = new Zebble.Stack();

            var __primaryButton1 = new PrimaryButton
            {
                Text = "Start",
            }
                .Set(x => x.Translate = true)
            .Bind(x => x.BackgroundColor, () => Domain.SolveRioColors.Grape2);

            await __stack1.Add(Images, setParent: false);

            await __row1.AddRange(new View[]{__bold1,__stack1});

            await __stack2.Add(__primaryButton1, setParent: false);

            await __contentFrame1.AddRange(new View[]{__row1,__stack2});

            await AddRange(new View[]{__homePageTitle1,__contentFrame1});
        }

        /// <summary>
        /// The font size is 30 when DueText is longer than two characters and 33 otherwise, so
        /// "125" gives 30 and "12" gives 33.
        /// </summary>
        private float TotalCountFontSize => Model.DueText.Get(x => (x.Length > 2) ? 30f : 33f);

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // Four images are added, each with width and height set to one fifth of the row's
            // ActualWidth at this moment, so a width of 300 gives 60 by 60, plus a 7 right margin.
            await Images.AddRange(System.Linq.Enumerable.Range(0, 4).Select(_ => new LazyImage
            {
                Style =
                {
                    Width = Images.ActualWidth / 5,
                    Height = Images.ActualWidth / 5,
                    Margin = { Right = 7 },
                }

            }).ToArray());

            await base.WhenShownOrPageRevisited(WhenShown);

            async Task WhenShown()
            {
                // Load runs before WordsImages is read, so the paths reflect the reloaded model.
                Model.Load();

                // The image at index i gets the i-th path when one exists and is otherwise
                // ignored. With two paths, indexes 0 and 1 are shown and indexes 2 and 3 are
                // ignored.
                await Images.AllChildren<LazyImage>().DoAsync(async (img, i) =>
                {
                    if (i < Model.WordsImages.Value.Length)
                    {
                        img.Path = Model.WordsImages.Value[i];
                    }

                    await img.IgnoredAsync(i >= Model.WordsImages.Value.Length);
                });
            }
        }
    }
}
