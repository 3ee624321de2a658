/*
 * Maps the rules of Styles\Common.css onto Zebble views. Each class pairs a selector with two
 * methods. Matches walks up the view tree to confirm the ancestors the selector names, and Apply
 * writes the declared values to view.Css, or to the typed view as with Carousel.SlideWidth.
 * Matches reassigns the view variable to each ancestor it finds, from the innermost outward, so
 * the order of the lookups fixes the nesting it accepts. Apply sets every value synchronously and
 * returns an already completed task.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Plugin;
    using Zebble.Services;

    
    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", ".pro-box .box-name")]
                                [CssBody(@"font-size: 14px; height: 24px; text-align: center;")]
    partial class ProBoxBoxNameCssRule : CssRule
    {
        /// <summary>
        /// Only the pro-box ancestor is looked up. This method does not test the box-name class on
        /// the view itself, so any view with a pro-box ancestor passes.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"pro-box");
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// Writes the three declarations of the body: font-size 14px becomes 14f and text-align
        /// center becomes Alignment.Center. Nothing is awaited, so a completed task is returned at
        /// once.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Height = 24;
            view.Css.Font.Size = 14f;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", ".pro-box .box-title")]
                                [CssBody(@"font-size: 14px; height: 24px; text-align: center;")]
    partial class ProBoxBoxTitleCssRule : CssRule
    {
        /// <summary>
        /// Uses the same ancestor test as the box-name rule. The box-title class on the view itself
        /// is not checked here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"pro-box");
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// The body is identical to the box-name rule: height 24, font size 14 and centred text.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Height = 24;
            view.Css.Font.Size = 14f;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", ".pro-box .box-name")]
                                [CssBody(@"margin-top: 10px;")]
    partial class ProBoxBoxName_1CssRule : CssRule
    {
        /// <summary>
        /// This rule has the same selector as ProBoxBoxNameCssRule and the same test, so every view
        /// that passes one passes the other and gets both sets of values.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"pro-box");
            if (view == null) return false;
            return true;
        }
        
        /// <summary>
        /// Adds only the top margin of 10. Height, font and alignment for box-name come from the
        /// other box-name rule.
        /// </summary>
        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 10;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "ExploreHome .pro-box")]
                                [CssBody(@"margin-top: 20px;")]
    partial class ExploreHomeProBoxCssRule : CssRule
    {
        /// <summary>
        /// Tests only for an ExploreHome page above the view. The pro-box class on the view itself
        /// is not compared.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 20;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "ExploreHome .pro-box .box-icon")]
                                [CssBody(@"height: 60px;")]
    partial class ExploreHomeProBoxBoxIconCssRule : CssRule
    {
        /// <summary>
        /// Walks outward: it first finds the nearest pro-box ancestor, then searches above that
        /// ancestor for ExploreHome. Swapping the two lookups would instead require the pro-box to
        /// sit above the ExploreHome page.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"pro-box");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.ExploreHome>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Height = 60;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "CategoriesCarousel Carousel")]
                                [CssBody(@"SlideWidth: 130px; height: 95px; margin-top: 3px;")]
    partial class CategoriesCarouselCarouselCssRule : CssRule
    {
        /// <summary>
        /// Only the CategoriesCarousel ancestor is checked. Nothing here tests that the view is
        /// itself a Carousel before Apply casts it.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.CategoriesCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            // Precondition: the view must be a Zebble.Plugin.Carousel, or the cast throws
            // InvalidCastException. SlideWidth belongs to Carousel, not to view.Css, so the typed
            // reference is needed to set the 130px slide width.
            var view = (Zebble.Plugin.Carousel)untypedView;
            view.Css.Height = 95;
            view.Css.Margin.Top = 3;
            view.SlideWidth = 130f;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "CategoriesCarousel Carousel Carousel-Slide")]
                                [CssBody(@"height: 90px; padding-right: 7px; padding-left: 3px;")]
    partial class CategoriesCarouselCarouselCarouselSlideCssRule : CssRule
    {
        /// <summary>
        /// Requires a Carousel ancestor and, searched from that carousel upward, a
        /// CategoriesCarousel. A carousel that is not inside a CategoriesCarousel fails.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.CategoriesCarousel>(view);
            if (view == null) return false;
            return true;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "CategoriesCarousel Carousel CategoriesCarousel-SlideTemplate")]
                                [CssBody(@"height: 100%;")]
    partial class CategoriesCarouselCarouselCategoriesCarouselSlideTemplateCssRule : CssRule
    {
        /// <summary>
        /// Uses the same two-step walk as the slide rule: first a Carousel, then a
        /// CategoriesCarousel above it.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.CategoriesCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            // The view must be a CategoriesCarousel.SlideTemplate, or the cast throws.
            // 100.Percent() gives a relative height of 100% of the parent instead of a fixed pixel
            // count.
            var view = (global::UI.Modules.CategoriesCarousel.SlideTemplate)untypedView;
            view.Css.Height = 100.Percent();
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "CategoriesCarousel Carousel CategoriesCarousel-SlideTemplate .primary")]
                                [CssBody(@"margin-top: 7px;")]
    partial class CategoriesCarouselCarouselCategoriesCarouselSlideTemplatePrimaryCssRule : CssRule
    {
        /// <summary>
        /// Three-level walk, innermost first: a SlideTemplate, then a Carousel above it, then a
        /// CategoriesCarousel above that. The primary class on the view itself is not checked here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.CategoriesCarousel.SlideTemplate>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.CategoriesCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 7;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "CategoriesCarousel Carousel CategoriesCarousel-SlideTemplate .cat-icon")]
                                [CssBody(@"width: 100%; background-size: contain; background-position: center; padding: 0px; height: 46px;")]
    partial class CategoriesCarouselCarouselCategoriesCarouselSlideTemplateCatIconCssRule : CssRule
    {
        /// <summary>
        /// Uses the same three-level walk as the primary rule. The cat-icon class is not tested on
        /// the view itself.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.CategoriesCarousel.SlideTemplate>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.Plugin.Carousel>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Modules.CategoriesCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            // The body's background-size contain is set as Stretch.Default. padding 0px goes
            // through Padding(0) for every side. Height is fixed at 46 while width is 100% of the
            // parent.
            view.Css.BackgroundImageStretch = Stretch.Default;
            view.Css.Height = 46;
            view.Css.Width = 100.Percent();
            view.Css.Padding(0);
            view.Css.BackgroundImageAlignment = Alignment.Center;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "Container OptionsList TextView")]
                                [CssBody(@"text-align: left;")]
    partial class ContainerOptionsListTextViewCssRule : CssRule
    {
        /// <summary>
        /// Walks inner to outer: an OptionsList ancestor first, then a Container above that list.
        /// That the view is a TextView is enforced only by the cast in Apply.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Zebble.OptionsList>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<Zebble.Container>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            // Throws InvalidCastException if a view that passed Matches is not a TextView.
            var view = (Zebble.TextView)untypedView;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "Start #Image")]
                                [CssBody(@"width: 90%; height: 100%; background-position: center;")]
    partial class StartImageCssRule : CssRule
    {
        /// <summary>
        /// Requires only a Start page ancestor. The Image id is not compared here, unlike the
        /// IntroPage rule, which checks view.Id.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Start>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            // Width 90% makes the image narrower than its parent, while height 100% fills it. The
            // background image is centred within that box.
            view.Css.Height = 100.Percent();
            view.Css.Width = 90.Percent();
            view.Css.BackgroundImageAlignment = Alignment.Center;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "Start #BulletsContainer")]
                                [CssBody(@"margin-bottom: 10px;")]
    partial class StartBulletsContainerCssRule : CssRule
    {
        /// <summary>
        /// Only the Start ancestor is tested. The BulletsContainer id is not compared.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Start>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Margin.Bottom = 10;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "Start Carousel-Bullet")]
                                [CssBody(@"background: #C8C8C8; width: 10px; height: 10px; border-radius: 5px; margin: 0 10px;")]
    partial class StartCarouselBulletCssRule : CssRule
    {
        /// <summary>
        /// Tests only for a Start ancestor. It does not check that the view is a carousel bullet.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Start>(view);
            if (view == null) return false;
            return true;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "Start Carousel-Bullet:active")]
                                [CssBody(@"background: #52becc;")]
    partial class StartCarouselBulletActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Unlike the plain bullet rule, this one checks the view itself first: it must be a
            // Carousel.Bullet whose PseudoCssState contains the whole word active. Non-bullets
            // return false before any ancestor search.
            if (!(view is Zebble.Plugin.Carousel.Bullet) || !view.PseudoCssState.ContainsWholeWord(@"active", true)) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.Start>(view);
            if (view == null) return false;
            return true;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "IntroPage Container#Wrapper")]
                                [CssBody(@"background: transparent;")]
    partial class IntroPageContainerWrapperCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Both parts of Container#Wrapper are checked on the view: its type, and an Id exactly
            // equal to Wrapper. Only then is an IntroPage ancestor looked for.
            if (!(view is Zebble.Container) || !(view.Id == @"Wrapper")) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.IntroPage>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.Container)untypedView;
            // background transparent is set as Colors.Transparent rather than through a cast from
            // a colour string.
            view.Css.BackgroundColor = Colors.Transparent;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "IntroView")]
                                [CssBody(@"padding-top: 0;")]
    partial class IntroViewCssRule : CssRule
    {
        /// <summary>
        /// A bare type selector has no ancestor part, so Matches accepts every view. The type
        /// requirement rests only on the cast in Apply, which throws for anything that is not an
        /// IntroView.
        /// </summary>
        public override bool Matches(View view)
        {
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (global::UI.Pages.IntroView)untypedView;
            view.Css.Padding.Top = 0;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "IntroView #Wrapper")]
                                [CssBody(@"background: transparent;")]
    partial class IntroViewWrapperCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the IntroView ancestor is tested. Unlike the IntroPage Container#Wrapper rule,
            // the Wrapper id is not compared.
            view = CssEngine.FindParentByType<global::UI.Pages.IntroView>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = Colors.Transparent;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "IntroView TextView.title")]
                                [CssBody(@"padding-top: 10px; font-size: 24px; color: #52becc;")]
    partial class IntroViewTextViewTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Checks the view itself first: it must be a TextView carrying the title class
            // according to HasClass. Then an IntroView ancestor is required.
            if (!(view is Zebble.TextView) || !HasClass(view, @"title")) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.IntroView>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.TextView)untypedView;
            view.Css.Font.Size = 24f;
            view.Css.Padding.Top = 10;
            // The hex string becomes a colour through an explicit Color cast. The same #52becc
            // value is used by the active-bullet and third-row rules.
            view.Css.TextColor = (Color)@"#52becc";
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "IntroView TextView.intro")]
                                [CssBody(@"padding: 8px 0;")]
    partial class IntroViewTextViewIntroCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Follows the same pattern as the title rule, but requires the intro class instead.
            if (!(view is Zebble.TextView) || !HasClass(view, @"intro")) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.IntroView>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.TextView)untypedView;
            // The shorthand 8px 0 reaches Padding as 0f then 8f. In this file the second argument
            // carries the left and right value and the third the top and bottom value, just as
            // RetriveUser .row's 10px 15px becomes (null, 15f, 10f).
            view.Css.Padding(null, 0f, 8f);
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "IntroView #Image")]
                                [CssBody(@"width: 100%; height: 100%; background-position: center;")]
    partial class IntroViewImageCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the IntroView ancestor is checked; the Image id is not. Compared with Start
            // #Image, this rule gives 100% width instead of 90%.
            view = CssEngine.FindParentByType<global::UI.Pages.IntroView>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            view.Css.BackgroundImageAlignment = Alignment.Center;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "IntroView #Buttons")]
                                [CssBody(@"margin-top: 10px;")]
    partial class IntroViewButtonsCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Tests only the IntroView ancestor. The Buttons id on the view is not compared.
            view = CssEngine.FindParentByType<global::UI.Pages.IntroView>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 10;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "IntroView OptionsList")]
                                [CssBody(@"width: 70%; margin-left: 10px; margin-right: 10px;")]
    partial class IntroViewOptionsListCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Tests only the IntroView ancestor. That the view is an OptionsList is enforced by
            // the cast in Apply.
            view = CssEngine.FindParentByType<global::UI.Pages.IntroView>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.OptionsList)untypedView;
            // The width is relative, 70% of the parent, while the two 10px side margins are
            // absolute. A narrow parent therefore keeps the full 20 of margin.
            view.Css.Width = 70.Percent();
            view.Css.Margin.Left = 10;
            view.Css.Margin.Right = 10;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "IntroView OptionsList CheckBox")]
                                [CssBody(@"text-align: left;")]
    partial class IntroViewOptionsListCheckBoxCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The OptionsList must be found first and the IntroView searched above it, so a list
            // outside any IntroView fails.
            view = CssEngine.FindParentByType<Zebble.OptionsList>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.IntroView>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            // The cast requires a CheckBox; any other view that passed Matches throws here.
            var view = (Zebble.CheckBox)untypedView;
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "RetriveUser .pg-title")]
                                [CssBody(@"color: black; font-size: 18px; font-weight: bold;")]
    partial class RetriveUserPgTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only the RetriveUser ancestor is tested. The pg-title class on the view itself is
            // not checked.
            view = CssEngine.FindParentByType<global::UI.Pages.RetriveUser>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 18f;
            // font-weight bold maps to Font.Bold = true, and color black maps to Colors.Black.
            view.Css.Font.Bold = true;
            view.Css.TextColor = Colors.Black;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "RetriveUser .row")]
                                [CssBody(@"background: white; margin: 10px 15px 3px 15px; padding: 10px 15px; border-radius: 12px;")]
    partial class RetriveUserRowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.RetriveUser>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            // Padding 10px 15px is passed as 15f for the sides and 10f for top and bottom. The
            // four trailing Margin arguments follow the CSS order top, right, bottom, left: 10,
            // 15, 3, 15.
            view.Css.Padding(null, 15f, 10f);
            view.Css.Margin(null, null, null, 10f, 15f, 3f, 15f);
            view.Css.BackgroundColor = Colors.White;
            // border-radius 12px becomes Border.Radius = 12f, rounding all corners of the white
            // row.
            view.Css.Border.Radius = 12f;
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "RetriveUser .row PrimaryButton")]
                                [CssBody(@"width: 80%;")]
    partial class RetriveUserRowPrimaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Finds the nearest row ancestor, then looks for RetriveUser above it. That the view
            // is a PrimaryButton is left to the cast in Apply.
            view = CssEngine.FindParentByCssClass(view, @"row");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.RetriveUser>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = (Zebble.PrimaryButton)untypedView;
            // 80% is relative to the button's parent inside the row, not to the whole page.
            view.Css.Width = 80.Percent();
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "RetriveUser .row .first")]
                                [CssBody(@"background: #ff005c;")]
    partial class RetriveUserRowFirstCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The first, second and third rules share this two-step walk. They differ only in the
            // background colour their Apply sets, and their own class is not checked here.
            view = CssEngine.FindParentByCssClass(view, @"row");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.RetriveUser>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            // The colour string is turned into a Color by the explicit cast, like the other hex
            // values in this file.
            view.Css.BackgroundColor = (Color)@"#ff005c";
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "RetriveUser .row .second")]
                                [CssBody(@"background: #2C69C5;")]
    partial class RetriveUserRowSecondCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, @"row");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.RetriveUser>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = (Color)@"#2C69C5";
            return Task.CompletedTask;
        }

    }

    [EscapeGCop("Auto-generated")]
                                [CssSelector(@"Styles\Common.css", "RetriveUser .row .third")]
                                [CssBody(@"background: #52becc;")]
    partial class RetriveUserRowThirdCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Uses the same row-then-RetriveUser walk as the first and second rules.
            view = CssEngine.FindParentByCssClass(view, @"row");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.RetriveUser>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            // Reuses the #52becc value also set on the active Start bullet and the IntroView
            // title.
            view.Css.BackgroundColor = (Color)@"#52becc";
            return Task.CompletedTask;
        }

    }

}
