/*
 * Style rules built from Common.css, one class per selector with its declarations. Matches checks
 * the selector's ancestor parts by walking up the view tree, and Apply writes the declarations
 * onto view.Css. Except for PrimaryButton.happy, Matches never tests the view's own type, id or
 * class. Several selectors appear twice, such as PrimaryButton and DailyProgress #Score. In each
 * such pair, one rule sets the font and the other sets layout, so a matching view gets both sets
 * of values.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using System.Collections.Generic;
    using Zebble;
    using Zebble.Plugin;
    using Zebble.Device;
    using Zebble.Services;
    using Zebble.Testing;
    
    
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Subscribe #BodyScrollerWrapper #Body .card .duration")]
    [CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
    class SubscribeBodyScrollerWrapperBodyCardDuration_1CssRule : CssRule
    {
        /// <summary>
        /// Walks up in reverse selector order: the nearest card ancestor first, then a Body above
        /// it, then BodyScrollerWrapper, then the Subscribe page. Each search starts from the view
        /// the previous one found, so the parts must nest in this order, and any missing one
        /// returns false.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, "card");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view);
            if (view is null) {
                return false;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            // The font name joins the font file and the family with '#', exactly as written in the
            // CSS font-family.
            view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Subscribe #BodyScrollerWrapper #Body .card .card-desc")]
    [CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
    class SubscribeBodyScrollerWrapperBodyCardCardDesc_1CssRule : CssRule
    {
        /// <summary>
        /// Same ancestor chain as the .duration rule above; the two selectors differ only in the
        /// view's own class, which is not checked here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, "card");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentById(view, "BodyScrollerWrapper");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view);
            if (view is null) {
                return false;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "BenefitCarousel Carousel BenefitCarousel-SlideTemplate #Title")]
    [CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
    class BenefitCarouselCarouselBenefitCarouselSlideTemplateTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Nested types are matched from the inside out: SlideTemplate first, then the Carousel
            // plugin view holding it, then the BenefitCarousel module around that.
            view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel.SlideTemplate>(view);
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::Zebble.Plugin.Carousel>(view);
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Modules.BenefitCarousel>(view);
            if (view is null) {
                return false;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "DealView #Body .huge-title")]
    [CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
    class DealViewBodyHugeTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Needs a Body ancestor that itself lies inside a DealView page; a Body outside any
            // DealView fails.
            view = CssEngine.FindParentById(view, "Body");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.DealView>(view);
            if (view is null) {
                return false;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "VideoSearch #List #TxtTitle")]
    [CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
    class VideoSearchListTxtTitle_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Requires a List ancestor, and a VideoSearch page above that List.
            view = CssEngine.FindParentById(view, "List");
            if (view is null) {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.VideoSearch>(view);
            if (view is null) {
                return false;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "WordSummaryStart ListView:lazy-loaded ListViewItem #Word")]
    [CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
    class WordSummaryStartListViewLazyLoadedListViewItemWord_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The ListViewItem ancestor is found first. The loop then climbs from its parent to
            // the first ListView whose pseudo state holds the whole word lazy-loaded. ListViews
            // without that state are passed over, and reaching the root returns false.
            view = CssEngine.FindParentByType<global::Zebble.ListViewItem>(view);
            if (view is null) {
                return false;
            }
            view = view.parent;
            while (true) {
                if (view is null) {
                    return false;
                }
                if (view is global::Zebble.ListView && view.PseudoCssState.ContainsWholeWord("lazy-loaded", true)) {
                        break;
                }
                view = view.parent;
            }
            // The page search starts at the matched ListView, so WordSummaryStart must enclose
            // that particular ListView.
            view = CssEngine.FindParentByType<global::UI.Pages.WordSummaryStart>(view);
            if (view is null) {
                return false;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "PrimaryButton")]
    [CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
    class PrimaryButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Always true, because the type part of the selector is not tested here. Apply's cast
            // therefore needs the view to be a PrimaryButton, and any other view throws
            // InvalidCastException.
            return true;
        }

        public override Task Apply(View view)
        {
            var typedView = (PrimaryButton)view;
            view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "DailyProgress #Score")]
    [CssBody("font-family: \"SFProText-Semibold.otf#SF Pro Text\"; font-weight: bold;")]
    class DailyProgressScoreCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.DailyProgress>(view);
            if (view is null) {
                return false;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Font.Name = "SFProText-Semibold.otf#SF Pro Text";
            view.Css.Font.Bold = true;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", ".link-button")]
    [CssBody("height: 42px; margin-top: 10px; color: white; text-align: center; vertical-align: middle;")]
    class LinkButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Accepts every view; the link-button class itself is not checked in this method.
            return true;
        }

        public override Task Apply(View view)
        {
            // Pixel values from the CSS become plain numbers: a 42px height and a 10px top margin.
            view.Css.Height = 42;
            view.Css.Margin.Top = 10;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "PrimaryButton")]
    [CssBody("width: 75%; height: 42px; border-radius: 15px; margin-top: 10px; color: white; background-color: #ff005c;")]
    class PrimaryButton_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            return true;
        }

        public override Task Apply(View view)
        {
            var typedView = (PrimaryButton)view;
            view.Css.Height = 42;
            // 75% stays a percentage, so the width follows the container; for example, a container
            // 300 wide gives a button 225 wide.
            view.Css.Width = 75.Percent();
            view.Css.Margin.Top = 10;
            view.Css.Border.Radius = 15;
            view.Css.TextColor = Colors.White;
            // PrimaryButton.happy sets a different background on the same property, so whichever
            // of the two rules is applied last decides the color.
            view.Css.BackgroundColor = "#ff005c";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "PrimaryButton.happy")]
    [CssBody("background-color: #52becc;")]
    class PrimaryButtonHappyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The only rule here that tests the view itself: it must be a PrimaryButton and carry
            // the class happy, with no ancestor conditions.
            if (!(view is PrimaryButton) || !HasClass(view, "happy"))
                return false;

            return true;
        }

        public override Task Apply(View view)
        {
            var typedView = (PrimaryButton)view;
            view.Css.BackgroundColor = "#52becc";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "AppleSignInButton")]
    [CssBody("width: 75%; height: 42px; border-radius: 15px; margin-top: 10px;")]
    class AppleSignInButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            return true;
        }

        public override Task Apply(View view)
        {
            // The cast requires an AppleSignInButton. Size, width, margin and radius match the
            // PrimaryButton layout, without the text and background colors.
            var typedView = (AppleSignInButton)view;
            view.Css.Height = 42;
            view.Css.Width = 75.Percent();
            view.Css.Margin.Top = 10;
            view.Css.Border.Radius = 15;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Page.green #BodyScrollerWrapper")]
    [CssBody("background: #52becc;")]
    class PageGreenBodyScrollerWrapperCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The search starts at the parent, so a green Page never matches itself. The first
            // Page ancestor with class green ends the loop. A Page without the class is passed
            // over, and reaching the root returns false.
            view = view.parent;
            while (true) {
                if (view is null) {
                    return false;
                }
                if (view is global::Zebble.Page && HasClass(view, "green")) {
                        break;
                }
                view = view.parent;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = "#52becc";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "ListItemCard")]
    [CssBody("margin: 12px; padding: 12px; border-radius: 12px; background: white;")]
    class ListItemCardCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            return true;
        }

        public override Task Apply(View view)
        {
            var typedView = (ListItemCard)view;
            // The single-value form sets all four sides to 12, as the one-value CSS shorthand does
            // for both padding and margin.
            view.Css.Padding(12);
            view.Css.Margin(12);
            view.Css.Border.Radius = 12;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "DailyProgress #ProgressCanvas")]
    [CssBody("width: 45px; height: 45px; padding: 3px; margin: 1px 3px 0 0;")]
    class DailyProgressProgressCanvasCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Only a DailyProgress ancestor is required; the ProgressCanvas id on the view itself
            // is not checked here.
            view = CssEngine.FindParentByType<global::UI.Modules.DailyProgress>(view);
            if (view is null) {
                return false;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 45;
            view.Css.Width = 45;
            view.Css.Padding(3);
            // The four-value CSS shorthand runs top, right, bottom, left, so 1px 3px 0 0 gives 1
            // on top, 3 on the right and nothing below or to the left.
            view.Css.Margin(top: 1, right: 3, bottom: 0, left: 0);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "DailyProgress #Score")]
    [CssBody("position: absolute; top: 13px; left: 12px; font-size: 12px; color: #8F8EB3; text-align: center; padding: 2px 1px 0px 1px; border-radius: 15px; width: 22px; height: 22px;")]
    class DailyProgressScore_1CssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Same selector as DailyProgressScoreCssRule; this one carries position, size and
            // color, while that one only sets the font.
            view = CssEngine.FindParentByType<global::UI.Modules.DailyProgress>(view);
            if (view is null) {
                return false;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            view.Css.Height = 22;
            view.Css.Width = 22;
            view.Css.Font.Size = 12;
            // Shorthand 2px 1px 0px 1px maps to top 2, right 1, bottom 0 and left 1.
            view.Css.Padding(top: 2, right: 1, bottom: 0, left: 1);
            // With absolute positioning, the CSS top and left become Y 13 and X 12 instead of
            // flowing in the stack.
            view.Css.Absolute = true;
            view.Css.Y = 13;
            view.Css.X = 12;
            view.Css.TextColor = "#8F8EB3";
            view.Css.TextAlignment = Alignment.Center;
            view.Css.Border.Radius = 15;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "SpeakerIcon")]
    [CssBody("padding: 9px; height: 38px; width: 38px; border-radius: 19px; background: #E4F9FE;")]
    class SpeakerIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            return true;
        }

        public override Task Apply(View view)
        {
            var typedView = (SpeakerIcon)view;
            view.Css.Height = 38;
            view.Css.Width = 38;
            // Radius 19 is half of the 38 side, which rounds the box into a circle. Padding of 9
            // on each side leaves 20 by 20 for the image.
            view.Css.Padding(9);
            view.Css.Border.Radius = 19;
            view.Css.BackgroundColor = "#E4F9FE";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "SpeakerIcon ImageView")]
    [CssBody("width: calc(\"Container\"); height: calc(\"Container\"); background-position: center;")]
    class SpeakerIconImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Any SpeakerIcon ancestor is enough; the requirement that the view be an ImageView is
            // left to the cast in Apply.
            view = CssEngine.FindParentByType<SpeakerIcon>(view);
            if (view is null) {
                return false;
            }
            return true;
        }

        public override Task Apply(View view)
        {
            var typedView = (global::Zebble.ImageView)view;
            // Both sizes use the Container auto strategy, matching calc("Container") in the CSS,
            // and the image is centered within the resulting box.
            view.Css.Height = Length.AutoStartegy.Container;
            view.Css.Width = Length.AutoStartegy.Container;
            view.Css.BackgroundImageAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }
}
