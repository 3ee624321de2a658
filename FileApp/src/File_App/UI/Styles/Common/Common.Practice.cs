/*
 * Holds the stylesheet rules from Styles\Common.css for the GapMap, Guide, SenseImageSelection,
 * Definition and Practice screens. Each rule is a CssRule subclass that carries its selector and
 * body as attributes. In every Matches shown, each lookup starts from the ancestor found by the
 * one before it, so the selector's ancestors are checked from the nearest outward, and a null at
 * any step rejects the view. The view's own id, type or class, which is the selector's last part,
 * is not tested in any Matches here. Every Apply shown writes the body's values onto view.Css and
 * returns an already completed task.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Services;
    using global::UI.Pages;
    using global::UI.Modules;
    using Zebble.AdMob;
    
    
    /// <summary>
    /// Sizes the discovery status area inside a word range's Content to half width, with a 15 px
    /// gap above it; the selector segment GapMap-WordRange is resolved in code as the nested type
    /// GapMap.WordRange.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content #DiscoveryStatusContainer")]
    [CssBody("margin-top: 15px; width: 50%;")]
    internal class GapMapListViewGapMapWordRangeContentDiscoveryStatusContainerCssRule : CssRule
    {
        
        /// <summary>
        /// Walks four ancestors from the nearest outward: an element with id Content, a
        /// GapMap.WordRange above it, a ListView above that and a GapMap at the top. The
        /// #DiscoveryStatusContainer id itself is not tested here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Content");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<GapMap.WordRange>(view);
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<ListView>(view);
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<GapMap>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Width = 50.Percent();
            view.Css.Margin.Top = 15;
            return Task.CompletedTask;
        }
    }
    
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "GapMap ListView GapMap-WordRange #Content PrimaryButton")]
    [CssBody("width: 50%; height: 42px; left: calc(\"view.Width, view.Parent.Width, (w,pw) => pw - w\")" +
        "; top: calc(\"view.Height, view.Parent.Height, (h,ph) => ph - h\"); border-radius: 12" +
        "px; background: #00d49c;")]
    internal class GapMapListViewGapMapWordRangeContentPrimaryButtonCssRule : CssRule
    {
        
        /// <summary>
        /// Uses the same ancestor chain as the status container rule, so for any view both rules
        /// give the same answer; only their Apply methods differ.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Content");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<GapMap.WordRange>(view);
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<ListView>(view);
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<GapMap>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // The cast requires the matched view to be a PrimaryButton; any other view reaching
            // Apply throws InvalidCastException.
            PrimaryButton view = ((PrimaryButton)(untypedView));
            view.Css.Height = 42;
            view.Css.Width = 50.Percent();
            // X is bound to the parent width minus the button's own width, which puts the button
            // against the right edge. With a 400 px parent and a 50% width of 200 px, the lambda
            // gives 400 - 200 = 200. view.Parent is dereferenced here, so the button must already
            // have a parent when Apply runs.
            view.Css.X = new Length.BindingLengthRequest(view.Width, view.Parent.Width, ((w, pw)
                            => (pw - w)));
            // Y follows the same pattern for the bottom edge: a 300 px tall parent and the 42 px
            // height set above give 300 - 42 = 258.
            view.Css.Y = new Length.BindingLengthRequest(view.Height, view.Parent.Height, ((h, ph)
                            => (ph - h)));
            view.Css.Border.Radius = 12F;
            view.Css.BackgroundColor = "#00d49c";
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Guide #HighlightBorder")]
    [CssBody("border: 4px solid #ea580f;")]
    internal class GuideHighlightBorderCssRule : CssRule
    {
        
        /// <summary>
        /// Requires only some Guide ancestor, and the #HighlightBorder id is not checked. Every
        /// rule in the Guide group passes this same single test.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Guide>(view);
            if ((view == null))
            {
                return false;
            }

            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            // Builds the border shorthand from the CssBody, a 4 px width and the colour #ea580f,
            // as one Border object.
            view.Css.Border = new Border(4F, "#ea580f");
            return Task.CompletedTask;
        }
    }
    
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Guide #Ok")]
    [CssBody("width: 80px; height: 36px; background: #52becc; border-radius: 10px; vertical-" +
        "align: middle; font-size: 16px;")]
    internal class GuideOkCssRule : CssRule
    {
        
        /// <summary>
        /// Like the other Guide rules, this Matches looks only for a Guide ancestor.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Guide>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 36;
            view.Css.Width = 80;
            view.Css.Font.Size = 16F;
            view.Css.BackgroundColor = "#52becc";
            view.Css.Border.Radius = 10F;
            // The CssBody's vertical-align: middle is written as TextAlignment Middle, the same
            // value that the text-align: center rules further down use.
            view.Css.TextAlignment = (Alignment.Middle);
            return Task.CompletedTask;
        }
    }
    
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Guide #Pointer")]
    [CssBody("width: 60px; height: 60px;")]
    internal class GuidePointerCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Guide>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            // Gives a fixed 60 by 60 px square that does not depend on the Guide's size.
            view.Css.Height = 60;
            view.Css.Width = 60;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Turns a .cover element inside a Guide into a full-size dimming layer anchored at the
    /// top-left corner.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Guide .cover")]
    [CssBody("opacity: 0.7; background: #222; left: 0; top: 0; width: 100%; height: 100%;")]
    internal class GuideCoverCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Guide>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 100.Percent();
            view.Css.Width = 100.Percent();
            // An opacity of 0.7 on #222 dims what lies beneath the layer without hiding it
            // completely.
            view.Css.Opacity = 0.7F;
            view.Css.BackgroundColor = "#222";
            view.Css.X = 0;
            view.Css.Y = 0;
            return Task.CompletedTask;
        }
    }
    
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "SenseImageSelection #BodyScroller #Body")]
    [CssBody("padding: 0; height: 100%;")]
    internal class SenseImageSelectionBodyScrollerBodyCssRule : CssRule
    {
        
        /// <summary>
        /// Requires an element with id BodyScroller that has a SenseImageSelection above it; the
        /// target #Body itself is not checked.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "BodyScroller");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<SenseImageSelection>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 100.Percent();
            // Padding's first value slot takes the one-value shorthand padding: 0. Every Padding
            // and Margin call in this namespace that comes from a one-value shorthand uses that
            // first slot and leaves the rest null.
            StylesheetPropertyExtensions.Padding(view.Css, 0F, null, null, null, null, null, null);
            return Task.CompletedTask;
        }
    }
    
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "SenseImageSelection #BodyScroller #Body #ImageListConten" +
        "t")]
    [CssBody("height: 100%;")]
    internal class SenseImageSelectionBodyScrollerBodyImageListContentCssRule : CssRule
    {
        
        /// <summary>
        /// Checks two ids and then the page type, nearest first: Body, then BodyScroller above it,
        /// then SenseImageSelection. ImageListContent itself is not tested.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Body");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "BodyScroller");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<SenseImageSelection>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 100.Percent();
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Colours white every TextView that sits under an element with CSS class title-stack inside a
    /// Definition.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Definition .title-stack TextView")]
    [CssBody("color: white;")]
    internal class DefinitionTitleStackTextViewCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            // The class lookup runs first because title-stack is the nearer ancestor in the
            // selector. Each later lookup starts from the view found here, so searching for
            // Definition first would demand a title-stack above the Definition.
            view = CssEngine.FindParentByCssClass(view, "title-stack");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Definition>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The cast means only TextView instances may reach this Apply; any other view throws
        /// InvalidCastException.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            ((TextView)(untypedView)).Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Definition #ExamplesHeader")]
    [CssBody("font-size: 26px; padding: 20px; text-align: center; text-transform: uppercase;")]
    internal class DefinitionExamplesHeaderCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Definition>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Font.Size = 26F;
            StylesheetPropertyExtensions.Padding(view.Css, 20, null, null, null, null, null, null);
            // The CssBody's text-align: center is written as Alignment.Middle.
            view.Css.TextAlignment = (Alignment.Middle);
            view.Css.TextTransform = (TextTransform.Upper);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Definition #BodyScroller")]
    [CssBody("background-color: white;")]
    internal class DefinitionBodyScrollerCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Definition>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #BodyScroller #Body")]
    [CssBody("padding: 15px 0; height: 100%;")]
    internal class PracticeBodyScrollerBodyCssRule : CssRule
    {
        
        /// <summary>
        /// Requires a BodyScroller id with a Practice above it; the #Body target is not checked.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "BodyScroller");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = 100.Percent();
            // padding: 15px 0 is the two-value shorthand. The horizontal 0 goes in the second slot
            // and the vertical 15 in the third, the same order the .Slid Margin call uses for 7
            // and 5.
            StylesheetPropertyExtensions.Padding(view.Css, null, 0, 15, null, null, null, null);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The container's height uses Length.AutoStartegy.Container, which is how the CssBody's
    /// calc("Container") is written in code. The WordSlide, FinishedSlide, ad media and .Slid rules
    /// below use the same value.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer")]
    [CssBody("height: calc(\"Container\");")]
    internal class PracticeSlidesContainerCssRule : CssRule
    {
        
        /// <summary>
        /// Only the Practice ancestor is checked, so any descendant of a Practice passes.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = Length.AutoStartegy.Container;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer Carousel-Slide")]
    [CssBody("height: 100%;")]
    internal class PracticeSlidesContainerCarouselSlideCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer WordSlide")]
    [CssBody("height: calc(\"Container\");")]
    internal class PracticeSlidesContainerWordSlideCssRule : CssRule
    {
        
        /// <summary>
        /// The WordSlide, FinishedSlide and TextView rules all run this same check:
        /// SlidesContainer, then Practice above it. Matches gives one answer for all three on a
        /// given view, and they differ only in Apply and in the type it casts to.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The cast requires a WordSlide; any other view throws InvalidCastException.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            ((WordSlide)(untypedView)).Css.Height = Length.AutoStartegy.Container;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer FinishedSlide")]
    [CssBody("height: calc(\"Container\");")]
    internal class PracticeSlidesContainerFinishedSlideCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The cast requires a FinishedSlide; any other view throws InvalidCastException.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            ((FinishedSlide)(untypedView)).Css.Height = Length.AutoStartegy.Container;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer TextView")]
    [CssBody("text-align: center;")]
    internal class PracticeSlidesContainerTextViewCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Centres the text of a TextView; the cast throws InvalidCastException for any view that
        /// is not a TextView.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            ((TextView)(untypedView)).Css.TextAlignment = (Alignment.Middle);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles the headline of an ad view placed among the practice slides as white 18 px text, with
    /// extra padding above it.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer GoogleAdView #Headline")]
    [CssBody("padding: 30px 10px 10px 10px; font-size: 18px; color: white;")]
    internal class PracticeSlidesContainerGoogleAdViewHeadlineCssRule : CssRule
    {
        
        /// <summary>
        /// The nearest ancestor sought is a GoogleAdView, then the SlidesContainer id above it,
        /// then Practice. An ad outside the slides container, or one on a page that is not a
        /// Practice, fails the match.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<GoogleAdView>(view);
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Font.Size = 18F;
            // The four-value padding 30px 10px 10px 10px fills the last four slots in top, right,
            // bottom, left order: 30 on top and 10 on the other sides.
            StylesheetPropertyExtensions.Padding(view.Css, null, null, null, 30, 10, 10, 10);
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer GoogleAdView #BodyText")]
    [CssBody("margin: 5px; padding: 0 15px 5px 15px; font-size: 14px; color: white; opacity:" +
        " 0.9;")]
    internal class PracticeSlidesContainerGoogleAdViewBodyTextCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<GoogleAdView>(view);
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Font.Size = 14F;
            // padding: 0 15px 5px 15px fills the four-value slots with top 0, sides 15 and bottom
            // 5. margin: 5px goes through the one-value slot of Margin.
            StylesheetPropertyExtensions.Padding(view.Css, null, null, null, 0, 15, 5, 15);
            StylesheetPropertyExtensions.Margin(view.Css, 5, null, null, null, null, null, null);
            view.Css.TextColor = Colors.White;
            // An opacity of 0.9 makes the body text slightly fainter than the fully opaque white
            // headline.
            view.Css.Opacity = 0.9F;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer GoogleAdView #MediaContainer")]
    [CssBody("height: calc(\"Container\"); padding: 0; margin: 0;")]
    internal class PracticeSlidesContainerGoogleAdViewMediaContainerCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<GoogleAdView>(view);
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The media container's height follows the Container strategy, and its padding and margin
        /// are both zeroed through their one-value slots.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = Length.AutoStartegy.Container;
            StylesheetPropertyExtensions.Padding(view.Css, 0, null, null, null, null, null, null);
            StylesheetPropertyExtensions.Margin(view.Css, 0, null, null, null, null, null, null);
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer GoogleAdView PrimaryButton")]
    [CssBody("background: white; color: #121212; margin-top: 2px; margin-bottom: 8px;")]
    internal class PracticeSlidesContainerGoogleAdViewPrimaryButtonCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<GoogleAdView>(view);
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }        
        
        public override System.Threading.Tasks.Task Apply(View untypedView)
        {
            // The cast still checks that the view is a PrimaryButton and throws
            // InvalidCastException otherwise, even though only View members are used after it.
            View view = ((PrimaryButton)(untypedView));
            // Only the top and bottom margins are set; the left and right margins are not touched
            // by this rule.
            view.Css.Margin.Top = 2;
            view.Css.Margin.Bottom = 8;
            view.Css.BackgroundColor = Colors.White;
            view.Css.TextColor = "#121212";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Styles any element with CSS class Slid inside the Practice SlidesContainer as a white card
    /// with 15 px rounded corners.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer .Slid")]
    [CssBody("height: calc(\"Container\"); background: white; margin: 5px 7px; border-radius" +
        ": 15px; padding-bottom: 7px;")]
    internal class PracticeSlidesContainerSlidCssRule : CssRule
    {
        
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            view.Css.Height = Length.AutoStartegy.Container;
            // Only the bottom padding is set, matching padding-bottom: 7px; the other sides are
            // not touched here.
            view.Css.Padding.Bottom = 7;
            // margin: 5px 7px puts the horizontal 7 in the second slot and the vertical 5 in the
            // third.
            StylesheetPropertyExtensions.Margin(view.Css, null, 7, 5, null, null, null, null);
            view.Css.BackgroundColor = Colors.White;
            view.Css.Border.Radius = 15F;
            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #SlidesContainer .Slid .row-header")]
    [CssBody("padding: 5px;")]
    internal class PracticeSlidesContainerSlidRowHeaderCssRule : CssRule
    {
        
        /// <summary>
        /// Looks first for a .Slid ancestor, then the SlidesContainer above it, then Practice, so a
        /// .row-header that is not inside a card does not match.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByCssClass(view, "Slid");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if ((view == null))
            {
                return false;
            }
            view = CssEngine.FindParentByType<Practice>(view);
            if ((view == null))
            {
                return false;
            }
            return true;
        }

        public override System.Threading.Tasks.Task Apply(View view)
        {
            // Applies the one-value padding: 5px through the first slot.
            StylesheetPropertyExtensions.Padding(view.Css, 5, null, null, null, null, null, null);
            return Task.CompletedTask;
        }
    }
}
