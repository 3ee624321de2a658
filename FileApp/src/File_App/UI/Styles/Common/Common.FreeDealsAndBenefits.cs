/*
 * Each class pairs one selector from Styles\Common.css with code that decides whether a Zebble
 * view fits that selector and then writes the declared properties onto the view's Css object. In
 * Matches, the result of each ancestor lookup replaces the view, so the next lookup starts from
 * the ancestor just found. That is how the selector's nesting order is enforced, and the first
 * missing ancestor returns false. Apply casts the view to a concrete type only when it needs
 * members beyond View, sets lengths, spacing, colours and alignment, and returns a completed task
 * because nothing is awaited. The rules style a terms label on the Subscribe page, a benefit
 * carousel and its slides, a free deals panel with its deal cards and active-deal states, and a
 * large title in DealView.
 */
using System.Threading.Tasks;
using File_App;
using Zebble;
using Zebble.Device;
using Zebble.Plugin;
using Zebble.Services;

namespace File_App.UI.Styles.Common
{
	/// <summary>
	/// Styles the TextView inside a "terms" element on the Subscribe page as a small fixed-width
	/// white label with rounded corners.
	/// </summary>
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .terms TextView")]
	[CssBody(@"border-radius: 10px; padding: 8px 0; color: white; font-size: 12px; text-align: center; width: 82px;")]
	class SubscribeBodyScrollerWrapperBodyTermsTextViewCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// The lookups run from the innermost selector segment outward: the "terms" class
			// first, then Body, BodyScrollerWrapper and finally the Subscribe page. Because each
			// search starts from the previous hit, a Body sitting outside the terms element would
			// not satisfy the chain.
			view = CssEngine.FindParentByCssClass(view, @"terms");
			if (view is null) return false;
			view = CssEngine.FindParentById(view, @"Body");
			if (view is null) return false;
			view = CssEngine.FindParentById(view, @"BodyScrollerWrapper");
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view);
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View untypedView)
		{
			// The cast throws InvalidCastException if a view that is not a TextView reaches this
			// method. The method itself does not test the type.
			var view = ((TextView)untypedView);
			view.Css.Width = (Length.LengthRequest)82;
			view.Css.Font.Size = 12F;
			// The CSS shorthand "8px 0" becomes 8 vertical and 0 horizontal padding.
			view.Css.Padding(vertical: 8F, horizontal: 0F);
			view.Css.Border.Radius = 10F;
			view.Css.TextColor = global::Zebble.Colors.White;
			// CSS "text-align: center" maps to Alignment.Middle in every rule of this file.
			view.Css.TextAlignment = global::Zebble.Alignment.Middle;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"BenefitCarousel")]
	[CssBody(@"width: calc(""view.Parent.ActualWidth""); height: 170px; padding: 0;")]
	class BenefitCarouselCssRule : global::Zebble.Services.CssRule
	{
		/// <summary>
		/// The selector has only one segment, so there is no ancestor to look up and every view
		/// handed to this rule matches.
		/// </summary>
		public override bool Matches(global::Zebble.View view)
		{
			
			return true;
		}

		
		public override Task Apply(View untypedView)
		{
			// The cast to BenefitCarousel fails with InvalidCastException for any other view type.
			var view = ((global::UI.Modules.BenefitCarousel)untypedView);
			view.Css.Height = (Length.LengthRequest)170;
			// The lambda is a binding: view.Parent is read each time the width is evaluated, not
			// when Apply runs. The carousel therefore follows its parent's actual width, and a
			// parent must exist whenever the binding is evaluated.
			view.Css.Width = new Length.BindingLengthRequest(() => { return view.Parent.ActualWidth; });
			view.Css.Padding(all: 0F);
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"BenefitCarousel Carousel")]
	[CssBody(@"SlideWidth: calc(""view.Parent.ActualWidth - 50""); margin-top: 10px;")]
	class BenefitCarouselCarouselCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// A Carousel matches only when a BenefitCarousel is found among its ancestors.
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel>(view);
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View untypedView)
		{
			var view = ((Zebble.Plugin.Carousel)untypedView);
			view.Css.Margin.Top = (Length.LengthRequest)10;
			// SlideWidth is a plain assignment computed once from the parent's width at the moment
			// Apply runs. For example, a parent 400 wide gives slides 350 wide, leaving 50 for
			// neighbouring slides to show. This value does not track later width changes the way
			// the binding above does.
			view.SlideWidth = view.Parent.ActualWidth - 50F;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"BenefitCarousel Carousel Carousel-Slide")]
	[CssBody(@"height: 150px; padding-right: 5px; padding-left: 5px;")]
	class BenefitCarouselCarouselCarouselSlideCssRule : global::Zebble.Services.CssRule
	{
		/// <summary>
		/// Requires a Carousel ancestor, and above that a BenefitCarousel, so slides of carousels
		/// elsewhere in the app are not affected.
		/// </summary>
		public override bool Matches(global::Zebble.View view)
		{
			view = CssEngine.FindParentByType<global::Zebble.Plugin.Carousel>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel>(view);
			if (view is null) return false;
			return true;
		}

		
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"BenefitCarousel Carousel BenefitCarousel-SlideTemplate")]
	[CssBody(@"height: 100%;")]
	class BenefitCarouselCarouselBenefitCarouselSlideTemplateCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// Same two-step ancestor chain as the slide rule: first the Carousel, then the
			// BenefitCarousel that contains it.
			view = CssEngine.FindParentByType<global::Zebble.Plugin.Carousel>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel>(view);
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View untypedView)
		{
			// SlideTemplate is a nested type of BenefitCarousel, so only that template type can be
			// styled here.
			var view = ((global::UI.Modules.BenefitCarousel.SlideTemplate)untypedView);
			// The 100% height fills the containing slide, which the stylesheet declares as 150
			// high.
			view.Css.Height = (Length.LengthRequest)100.Percent();
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"BenefitCarousel Carousel BenefitCarousel-SlideTemplate .Slide")]
	[CssBody(@"height: 100%; border-radius: 15px; padding: 15px; background-color: white;")]
	class BenefitCarouselCarouselBenefitCarouselSlideTemplateSlideCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// Three lookups, innermost first: SlideTemplate, then Carousel, then BenefitCarousel.
			// The ".Slide" class on the view itself is not tested in this method.
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel.SlideTemplate>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::Zebble.Plugin.Carousel>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel>(view);
			if (view is null) return false;
			return true;
		}

		
		/// <summary>
		/// No cast is made because only properties shared by every View are set.
		/// </summary>
		public override Task Apply(View view)
		{
			view.Css.Height = (Length.LengthRequest)100.Percent();
			view.Css.Padding(all: 15F);
			view.Css.Border.Radius = 15F;
			// A white card with 15 rounded corners and 15 padding on all sides, filling the
			// slide's height.
			view.Css.BackgroundColor = global::Zebble.Colors.White;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"BenefitCarousel Carousel BenefitCarousel-SlideTemplate ImageView")]
	[CssBody(@"background-position: center; height: 50px; margin-bottom: 5px;")]
	class BenefitCarouselCarouselBenefitCarouselSlideTemplateImageViewCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel.SlideTemplate>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::Zebble.Plugin.Carousel>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel>(view);
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View untypedView)
		{
			// The view is cast to ImageView so that BackgroundImageAlignment is available.
			var view = ((ImageView)untypedView);
			view.Css.Height = (Length.LengthRequest)50;
			view.Css.Margin.Bottom = (Length.LengthRequest)5;
			// CSS "background-position: center" becomes a Middle background image alignment.
			view.Css.BackgroundImageAlignment = global::Zebble.Alignment.Middle;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"BenefitCarousel Carousel BenefitCarousel-SlideTemplate #Title")]
	[CssBody(@"font-size: 16px; padding: 5px; color: #121212; text-align: center; margin-bottom: 2px;")]
	class BenefitCarouselCarouselBenefitCarouselSlideTemplateTitleCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// Matches any view under a SlideTemplate inside the BenefitCarousel's Carousel. The
			// "#Title" id on the view itself is not checked here.
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel.SlideTemplate>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::Zebble.Plugin.Carousel>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel>(view);
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 16F;
			view.Css.Padding(all: 5F);
			view.Css.Margin.Bottom = (Length.LengthRequest)2;
			// Colours given as hex strings are assigned directly to TextColor.
			view.Css.TextColor = "#121212";
			view.Css.TextAlignment = global::Zebble.Alignment.Middle;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"BenefitCarousel Carousel BenefitCarousel-SlideTemplate .description")]
	[CssBody(@"font-size: 14px; text-align: center; color: #ACACAC;")]
	class BenefitCarouselCarouselBenefitCarouselSlideTemplateDescriptionCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// Uses the same chain as the other slide rules. The ".description" class is not tested
			// in this method.
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel.SlideTemplate>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::Zebble.Plugin.Carousel>(view);
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel>(view);
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 14F;
			view.Css.TextAlignment = global::Zebble.Alignment.Middle;
			view.Css.TextColor = "#ACACAC";
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals")]
	[CssBody(@"margin-top: 10px; background: #F6FBFB; border-top-left-radius: 60px; border-top-right-radius: 60px; padding: 10px;")]
	class FreeDealsCssRule : global::Zebble.Services.CssRule
	{
		/// <summary>
		/// The "#FreeDeals" selector has no ancestor segment, so this method accepts every view it
		/// receives.
		/// </summary>
		public override bool Matches(global::Zebble.View view)
		{
			
			return true;
		}

		
		public override Task Apply(View view)
		{
			view.Css.Padding(all: 10F);
			view.Css.Margin.Top = (Length.LengthRequest)10;
			view.Css.BackgroundColor = "#F6FBFB";
			// Only the two top corners are rounded, with a radius of 60. The bottom corners keep
			// their default.
			view.Css.Border.RadiusTopLeft = 60F;
			view.Css.Border.RadiusTopRight = 60F;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals TextView.free-deals")]
	[CssBody(@"font-size: 28px; margin: 10px;")]
	class FreeDealsTextViewFreeDealsCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// "TextView.free-deals" is a compound segment, so the view itself must be a TextView
			// and carry the free-deals class. Both are checked before the cost of the ancestor
			// lookup is paid.
			if ((view is TextView) is false || HasClass(view, @"free-deals") is false) return false;
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View untypedView)
		{
			// This cast is safe within this rule because Matches has already required a TextView.
			var view = ((TextView)untypedView);
			view.Css.Font.Size = 28F;
			// The 10 margin is applied to all four sides.
			view.Css.Margin(all: 10F);
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals .intro")]
	[CssBody(@"font-size: 14px;")]
	class FreeDealsIntroCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// Only the FreeDeals ancestor is required here. The "intro" class on the view itself
			// is not checked.
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 14F;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals #ActiveFreeDeal")]
	[CssBody(@"background: #00d49c; color: white; border-radius: 5px; margin: 10px 5px 35px 5px; padding: 15px 15px; text-align: center;")]
	class FreeDealsActiveFreeDealCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// Requires only a FreeDeals ancestor. The ActiveFreeDeal id of the view is not
			// compared in this method.
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			// CSS "15px 15px" becomes 15 on both axes.
			view.Css.Padding(horizontal: 15F, vertical: 15F);
			// CSS "10px 5px 35px 5px" follows the top, right, bottom, left order.
			view.Css.Margin(top: 10F, right: 5F, bottom: 35F, left: 5F);
			view.Css.BackgroundColor = "#00d49c";
			view.Css.TextColor = global::Zebble.Colors.White;
			view.Css.Border.Radius = 5F;
			view.Css.TextAlignment = global::Zebble.Alignment.Middle;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals #ActiveFreeDeal.expired")]
	[CssBody(@"background: #ff005c;")]
	class FreeDealsActiveFreeDealExpiredCssRule : global::Zebble.Services.CssRule
	{
		/// <summary>
		/// "#ActiveFreeDeal.expired" is a compound segment: the same view must have the
		/// ActiveFreeDeal id and the expired class, and it must sit inside FreeDeals.
		/// </summary>
		public override bool Matches(global::Zebble.View view)
		{
			if (view.Id != @"ActiveFreeDeal" || HasClass(view, @"expired") is false) return false;
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		/// <summary>
		/// Only the background colour is written. Margin, padding, text colour and radius are not
		/// touched by this rule.
		/// </summary>
		public override Task Apply(View view)
		{
			view.Css.BackgroundColor = "#ff005c";
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals #ActiveFreeDeal.expiring")]
	[CssBody(@"background: #F1B73C;")]
	class FreeDealsActiveFreeDealExpiringCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// This mirrors the expired rule but tests for the "expiring" class.
			if (view.Id != @"ActiveFreeDeal" || HasClass(view, @"expiring") is false) return false;
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			// Sets only the background colour, a different colour from the expired state.
			view.Css.BackgroundColor = "#F1B73C";
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals .free-deal")]
	[CssBody(@"margin: 0 5px 15px 5px; background: #fff; border: 1px solid white; border-radius: 15px;")]
	class FreeDealsFreeDealCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// Any view with a FreeDeals ancestor matches. The ".free-deal" class on the view
			// itself is not checked in this method.
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			view.Css.Margin(top: 0F, right: 5F, bottom: 15F, left: 5F);
			view.Css.BackgroundColor = "#fff";
			// Assigning a new Border replaces the whole border object with a 1-wide white border.
			// The radius is set on the next line, after this assignment, so it lands on the new
			// object; setting it earlier would leave it on the replaced one.
			view.Css.Border = new Border(1F, global::Zebble.Colors.White);
			view.Css.Border.Radius = 15F;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals .free-deal .name")]
	[CssBody(@"margin-top: 14px; font-size: 18px;")]
	class FreeDealsFreeDealNameCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// The nearest "free-deal" ancestor is found first, and FreeDeals is then searched for
			// above that card.
			view = CssEngine.FindParentByCssClass(view, @"free-deal");
			if (view is null) return false;
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 18F;
			view.Css.Margin.Top = (Length.LengthRequest)14;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals .free-deal .summary")]
	[CssBody(@"font-size: 14px; color: #ACACAC; height: 26px; margin-top: 5px; text-align: left; vertical-align: top;")]
	class FreeDealsFreeDealSummaryCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// Uses the same card-then-panel chain as the name rule.
			view = CssEngine.FindParentByCssClass(view, @"free-deal");
			if (view is null) return false;
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			// A fixed height of 26 keeps every summary the same size, whatever the length of its
			// text.
			view.Css.Height = (Length.LengthRequest)26;
			view.Css.Font.Size = 14F;
			view.Css.Margin.Top = (Length.LengthRequest)5;
			view.Css.TextColor = "#ACACAC";
			// TopLeft combines "text-align: left" with "vertical-align: top".
			view.Css.TextAlignment = global::Zebble.Alignment.TopLeft;
			view.Css.TextAlignment = global::Zebble.Alignment.TopLeft;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals .free-deal .offer")]
	[CssBody(@"text-align: center; height: 74px; background: #52becc; border-radius: 15px; border-top-right-radius: 0; border-bottom-right-radius: 0; width: 70px; font-size: 14px; color: #fff; margin-right: 10px;")]
	class FreeDealsFreeDealOfferCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// Uses the same card-then-panel chain. The "offer" class of the view itself is not
			// tested here.
			view = CssEngine.FindParentByCssClass(view, @"free-deal");
			if (view is null) return false;
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			view.Css.Height = (Length.LengthRequest)74;
			view.Css.Width = (Length.LengthRequest)70;
			view.Css.Font.Size = 14F;
			view.Css.Margin.Right = (Length.LengthRequest)10;
			view.Css.TextAlignment = global::Zebble.Alignment.Middle;
			view.Css.BackgroundColor = "#52becc";
			// All corners first get a radius of 15. The two right-hand corners are then reset to
			// 0, so only the left side stays rounded. Swapping the order would undo the zero
			// corners.
			view.Css.Border.Radius = 15F;
			view.Css.Border.RadiusTopRight = 0F;
			view.Css.Border.RadiusBottomRight = 0F;
			view.Css.TextColor = "#fff";
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals .free-deal ImageView")]
	[CssBody(@"width: 48px; height: 48px; margin: 12px;")]
	class FreeDealsFreeDealImageViewCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			view = CssEngine.FindParentByCssClass(view, @"free-deal");
			if (view is null) return false;
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View untypedView)
		{
			// The cast to ImageView fails for other view types, because Matches only checks the
			// card and panel ancestors.
			var view = ((ImageView)untypedView);
			view.Css.Height = (Length.LengthRequest)48;
			view.Css.Width = (Length.LengthRequest)48;
			// The image is 48 by 48 with a 12 margin on every side, giving a 72 square footprint.
			view.Css.Margin(all: 12F);
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"#FreeDeals .any-deal")]
	[CssBody(@"color: #ff005c; font-size: 16px; margin: 20px 10px; text-align: center;")]
	class FreeDealsAnyDealCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// Only the FreeDeals ancestor is required. The "any-deal" class is not checked here.
			view = CssEngine.FindParentById(view, @"FreeDeals");
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 16F;
			// CSS "margin: 20px 10px" becomes 20 vertical and 10 horizontal.
			view.Css.Margin(horizontal: 10F, vertical: 20F);
			view.Css.TextColor = "#ff005c";
			view.Css.TextAlignment = global::Zebble.Alignment.Middle;
			return Task.CompletedTask;
		}
	}
	[System.EscapeGCopAttribute("Auto-generated")]
	[CssSelector(@"Styles\Common.css", @"DealView #Body .huge-title")]
	[CssBody(@"font-size: 30px; text-align: left; padding: 23px 15px;")]
	class DealViewBodyHugeTitleCssRule : global::Zebble.Services.CssRule
	{
		public override bool Matches(global::Zebble.View view)
		{
			// The Body id is found first, and then a DealView page above it. A Body outside
			// DealView does not match.
			view = CssEngine.FindParentById(view, @"Body");
			if (view is null) return false;
			view = CssEngine.FindParentByType<global::UI.Pages.DealView>(view);
			if (view is null) return false;
			return true;
		}

		
		public override Task Apply(View view)
		{
			view.Css.Font.Size = 30F;
			// CSS "23px 15px" becomes 23 vertical and 15 horizontal padding.
			view.Css.Padding(vertical: 23F, horizontal: 15F);
			// Unlike most text rules in this file, this one aligns to the left.
			view.Css.TextAlignment = global::Zebble.Alignment.Left;
			return Task.CompletedTask;
		}
	}
}
