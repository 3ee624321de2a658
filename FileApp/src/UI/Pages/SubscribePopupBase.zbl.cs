/*
 * A base popup that shows a swipeable carousel of benefit slides, each with a title and a
 * description. Subclasses supply the slides by overriding GetBenefits. The carousel starts fully
 * transparent. Once the popup is shown, it is sized, filled and then faded in.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Plugin;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    public class SubscribePopupBase : ProModalBase
    {
        public Zebble.Plugin.RecyclerCarousel<SubscribePopupBase.BenefitItem, SubscribePopupBase.BenefitTemplate> Benefits;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            // Child views are not clipped to the carousel's bounds, and the bullets are centred.
            Benefits = new Zebble.Plugin.RecyclerCarousel<BenefitItem, BenefitTemplate>().Set(x => x.Id = "Benefits").Set(x => x.ClipChildren = false).Set(x => x.BulletsContainer.HorizontalAlignment = HorizontalAlignment.Center);
            // Starting at zero opacity keeps the slides hidden until the fade-in runs.
            Benefits = Benefits.Set(x => x.Style.Opacity = 0f);
            await Content.Add(Benefits);
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            await WhenShown(async () =>
            {
                // ActualWidth is only known after layout, which is why this runs inside WhenShown;
                // each slide is 30 narrower than the popup.
                Benefits.SlideWidth = ActualWidth - 30;

                await Benefits.UpdateDataSource(GetBenefits());

                // After 200 ms, the carousel fades to full opacity over 800 ms, and the popup does
                // not wait for it.
                Task.Delay(200.Milliseconds())
                    .ContinueWith(d => Benefits.Animate(800.Milliseconds(), Zebble.AnimationEasing.EaseInOut, x => x.Opacity(1)))
                    .RunInParallel();
            });
        }

        /// <summary>
        /// The default returns no items, so the carousel stays empty unless a subclass overrides
        /// this.
        /// </summary>
        protected virtual BenefitItem[] GetBenefits() => new BenefitItem[] { };

        [EscapeGCop("Auto-generated")]
        public class BenefitTemplate : RecyclerCarouselSlide<BenefitItem>
        {
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                var __stack1 = new Zebble.Stack();
                var __textView1 = new Zebble.TextView
                {
                    CssClass = "slide-title"
                };
                // Title and Description are bound to the slide's Item, so they follow whatever
                // item the carousel assigns to it.
                __textView1.Bind("Text", Item, (x) => x.Title);
                var __textView2 = new Zebble.TextView
                {
                    CssClass = "slide-desc"
                };
                __textView2.Bind("Text", Item, (x) => x.Description);
                await __stack1.AddRange(new View[] { __textView1, __textView2 });
                await Add(__stack1);
            }
        }

        public class BenefitItem
        {
            public string Title, Description;
            public BenefitItem(string title, string description)
            {
                this.Title = title;
                this.Description = description;
            }
        }
    }
}
