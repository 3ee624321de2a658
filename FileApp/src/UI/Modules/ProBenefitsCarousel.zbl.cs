/*
 * Builds a carousel of Pro feature slides in code: the carousel turns on bullets, sets a 15-unit
 * gap and uses Feature.Pro as its data, and each slide lays out a tappable card with the feature's
 * title, description and icon. When the slide changes or the page is shown again, the carousel
 * finds the slide whose data index equals the current index and has it adjust the carousel height
 * and bullets. A panning handler turns off the enclosing scroll view during mostly horizontal
 * drags. Dispose detaches the handlers.
 */
using System.Linq;
using Domain;
using VM.Pages;
using Olive;
using System;
using Zebble;
using Zebble.Plugin;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble.Services.Css;

namespace UI.Modules
{
	[EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Pro/ProBenefitsCarousel.zbl")]
	partial class ProBenefitsCarousel : FittedCarousel<Feature, ProBenefitsCarousel.Slide>
	{
		ScrollView HostScroller;

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			ShowBullets = true;
			ClipChildren = false;

			SlideGap = 15;
			DataSource = Feature.Pro;
		}

		[EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Pro/ProBenefitsCarousel.zbl")]
		public partial class Slide : RecyclerCarouselSlide<Feature>
		{
			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();

				// Tapping anywhere on the card records a "show" event and opens the feature detail
				// popup for this slide's item.
				var __contentFrame1 = new ContentFrame { Direction = RepeatDirection.Vertical }.On(x => x.Tapped, ShowVideo).Bind("BackgroundColor", () => (Olive.IBindable)SolveRioColors.Shade1);
				var __stack1 = new Stack().Set(x => x.Style.Margin.Left((float)3.75)).Set(x => x.Style.Margin.Bottom((float)3.75));
				var __title1 = new Title { Translate = true, TextAlignment = Alignment.Middle, Default = true }.Bind("Text", () => (Olive.Bindable<Feature>)base.Item, (Feature x) => x.Title).Set(x => x.Style.Margin.Top((float)7.5)).Set(x => x.Style.Margin.Bottom((float)7.5));
				var __light1 = new Light { Translate = true, Sm = true }.Bind("Text", () => (Olive.Bindable<Feature>)base.Item, (Feature x) => x.Description).Set(x => x.Style.Margin.Bottom((float)15));
				
				var __row1 = new Row();
				var __t5 = new Bold { Text = "Learn more", Translate = true, Xs = true }.Bind("TextColor", () => (Olive.IBindable)SolveRioColors.Text).Set(x => x.Style.Width = Length.AutoStrategy.Content);
				var __t6 = new Icon { Xs = true, Of = "play-circle" }.Set(x => x.Style.Margin.Left((float)7.5));
				var __icon2 = new Icon { Xxxl = true }.Bind("Path", () => (Olive.Bindable<Feature>)base.Item, (Feature x) => x.Icon);
				
				await __row1.AddRange(new View[] { __t5, __t6 });
				await __stack1.AddRange(new View[] { __title1, __light1, __row1 });
				await __contentFrame1.AddRange(new View[] { __stack1, __icon2 });
				await this.Add(__contentFrame1);
			}

			ProBenefitsCarousel mainParent;
			/// <summary>
			/// The parent lookup is cached once found; a null result is not cached, so the lookup
			/// is retried on the next access.
			/// </summary>
			ProBenefitsCarousel MainParent => mainParent ?? (mainParent = FindParent<ProBenefitsCarousel>());

			/// <summary>
			/// The slide's position in the parent's data, or -1 when no parent carousel is found.
			/// </summary>
			public int Index => MainParent?.DataSource.IndexOf(Item.Value) ?? -1;

			async Task ShowVideo()
			{
				Analytics.Record(PurchaseEvent, "show", new { Item.Value.Title });
				await FeatureDetailPopUp.Launch(Item);
			}

			readonly AnalyticsScope PurchaseEvent;
		}

		readonly AnalyticsScope PurchaseEvent;

		public override async Task OnRendered()
		{
			await base.OnRendered();

			// Slide changes and page visits run the same adjustment, so the height matches
			// whichever slide is showing.
			SlideChanging.Event += AdjustCarouselElements;
			WhenShownOrPageRevisited(AdjustCarouselElements).RunInParallel("OnRendered");

			this.MatchChildrenHeight();
		}

		void AdjustCarouselElements()
		{
			// Index 0 is never recorded, so only moves to later slides produce a "slide" event.
			if (CurrentSlideIndex > 0) Analytics.Record(PurchaseEvent, "slide", new { CurrentSlideIndex });

			// Slides are matched by their data index rather than by child order; if none matches,
			// nothing is adjusted.
			var slide = AllDescendents().OfType<Slide>().FirstOrDefault(x => x.Index == CurrentSlideIndex);
			if (slide is null) return;

			slide.AdjustCarouselHeight();
			slide.AdjustBulletContainer();
		}

		void DisableScrollerWhenSliding(PannedEventArgs args)
		{
			var deltaX = Math.Abs(args.From.X - args.To.X);
			var deltaY = Math.Abs(args.From.Y - args.To.Y);

			// The scroll view is looked up once and then reused.
			HostScroller ??= FindParent<ScrollView>();
			if (HostScroller is null) return;

			// A drag from (0,0) to (30,10) gives deltaX 30 and deltaY 10, so scrolling is turned
			// off and the scroller is sent to 0; a drag to (5,20) leaves it on.
			HostScroller.EnableScrolling = deltaY >= deltaX;
			if (!HostScroller.EnableScrolling) HostScroller.ScrollTo(0);
		}

		public override void Dispose()
		{
			// The handlers are removed before base.Dispose runs.
			Panning.FullEvent -= DisableScrollerWhenSliding;
			PanFinished.FullEvent -= DisableScrollerWhenSliding;
			SlideChanging.Event -= AdjustCarouselElements;

			base.Dispose();
		}
	}
}
