/*
 * Style rules that put selectors from Styles\\Common.css into code, one class per selector, for
 * the Practice page's example carousel, the RemoveView dialog, the SearchModule and the
 * WordVideoListSummary page. Each class carries its selector and CSS body as attributes. Matches
 * checks a view's ancestors against the selector's outer parts, from the nearest part outward, and
 * each search starts from the ancestor found by the step before. The Apply overrides write the
 * body's values to view.Css, and calc() bodies become Length.BindingLengthRequest values built on
 * other views' sizes. The classes share no state, and each call works only on the view passed in.
 */
namespace File_App.UI.Styles.Common

{
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Services;
    
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #ExamplesContainer #ExampleCarousel")]
    [CssBody("height: calc(\"Container\");")]
    class PracticeExamplesContainerExampleCarouselCssRule : CssRule
    {
        /// <summary>
        /// Walks up from the view: first to an ancestor with id ExamplesContainer, then from that
        /// ancestor to a Practice page. A null at either step rejects the view. This method does
        /// not test the view's own #ExampleCarousel part.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ExamplesContainer");
            if(view == null) 
            {
                return false;
            }
            // The search starts from the found container rather than the original view, which
            // keeps the selector's order: the Practice page must enclose ExamplesContainer.
            view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            // Sets the height to the Container strategy, the code form of the body's
            // calc("Container").
            view.Css.Height = Length.AutoStartegy.Container;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #ExamplesContainer #SlidesContainer")]
    [CssBody("height: 100%;")]
    class PracticeExamplesContainerSlidesContainerCssRule : CssRule
    {
        /// <summary>
        /// Uses the same two-step ancestor check as the carousel rule. Any view under
        /// ExamplesContainer inside a Practice page passes here, whatever its own id.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ExamplesContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            // 100.Percent() expresses the body's height: 100% as a Length.
            view.Css.Height = 100.Percent();
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #ExamplesContainer #SlidesContainer Carousel-Slide")]
    [CssBody("height: calc(\"Container\");")]
    class PracticeExamplesContainerSlidesContainerCarouselSlideCssRule : CssRule
    {
        /// <summary>
        /// Takes three ancestor steps, each starting from the previous match: SlidesContainer, then
        /// ExamplesContainer above it, then a Practice page above that. A view under a
        /// SlidesContainer that is not inside ExamplesContainer fails at the second step.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "ExamplesContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #ExamplesContainer #SlidesContainer Practice-ExampleTemplate")]
    [CssBody("height: calc(\"Container\");")]
    class PracticeExamplesContainerSlidesContainerPracticeExampleTemplateCssRule : CssRule
    {
        /// <summary>
        /// Uses the same nesting check as the Carousel-Slide rule. The two rules differ only in the
        /// last selector part, which this method does not test.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "ExamplesContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The cast to Practice.ExampleTemplate throws InvalidCastException if a view of any other
        /// type is passed, so Apply depends on being called only for that type.
        /// </summary>
        public override Task Apply(View untypedView)
        {
            var view = (global::UI.Pages.Practice.ExampleTemplate)untypedView;
            view.Css.Height = Length.AutoStartegy.Container;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #ExamplesContainer #SlidesContainer Practice-ExampleTemplate #Example")]
    [CssBody("font-size: 17px; text-align: center; vertical-align: middle; height: calc(\"Container\"); padding: 0 10px 20px 10px;")]
    class PracticeExamplesContainerSlidesContainerPracticeExampleTemplateExampleCssRule : CssRule
    {
        /// <summary>
        /// The selector's Practice-ExampleTemplate part names a type, so the first step is a type
        /// search. The chain then goes through SlidesContainer, ExamplesContainer and the Practice
        /// page, each found above the previous one.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.Practice.ExampleTemplate>(view);
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "SlidesContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "ExamplesContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Height = Length.AutoStartegy.Container;
            view.Css.Font.Size = 17;
            // The named arguments spell out the body's shorthand padding: 0 10px 20px 10px. In CSS
            // that order is top, right, bottom, left, so the sides are 0, 10, 20 and 10.
            view.Css.Padding(top: 0, right: 10, bottom: 20, left: 10);
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #ExamplesContainer #BulletsContainer")]
    [CssBody("height: 10px;")]
    class PracticeExamplesContainerBulletsContainerCssRule : CssRule
    {
        /// <summary>
        /// Accepts any view under ExamplesContainer within a Practice page. Its own
        /// #BulletsContainer id is not checked here.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "ExamplesContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            // Assigns the int 10 as the Length for the body's height: 10px.
            view.Css.Height = 10;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// The body describes 8px bullets with a 4px radius, half their size, so they are round. With
    /// 1px side margins they fit inside the 10px height that the BulletsContainer rule sets.
    /// </summary>
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #ExamplesContainer #BulletsContainer Carousel-Bullet")]
    [CssBody("margin-left: 1px; margin-right: 1px; height: 8px; width: 8px; border-radius: 4px; background-color: #121212; opacity: 0.15;")]
    class PracticeExamplesContainerBulletsContainerCarouselBulletCssRule : CssRule
    {
        /// <summary>
        /// Requires BulletsContainer above the view and ExamplesContainer above that, all inside a
        /// Practice page.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "BulletsContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "ExamplesContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "Practice #ExamplesContainer #BulletsContainer Carousel-Bullet:active")]
    [CssBody("opacity: 1;")]
    class PracticeExamplesContainerBulletsContainerCarouselBulletActiveCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The view itself must be a Carousel.Bullet whose pseudo state holds the whole word
            // active. Testing this first rejects inactive bullets before any tree walk. This rule
            // is the :active form of the plain bullet rule, with opacity 1 in place of 0.15.
            if((view is Zebble.Plugin.Carousel.Bullet && view.PseudoCssState.ContainsWholeWord("active", true)) == false) 
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "BulletsContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "ExamplesContainer");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Pages.Practice>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "RemoveView")]
    [CssBody("width: calc(\"View.Root.Width ,(rw) => rw.LimitMax(800) * 0.8f\"); margin-top: calc(\"View.Root.Height, view.Height, (ph, h) => (ph - h) / 2\"); margin-left: calc(\"View.Root.Width, view.Width, (rw, w) => (rw - w) / 2\"); border-radius: 15px; background: #121212; border: 1px solid #666; border-radius: 10px; padding-bottom: 30px;")]
    class RemoveViewCssRule : CssRule
    {
        /// <summary>
        /// RemoveView is a bare type selector with no ancestor parts, so Matches accepts every view
        /// passed in.
        /// </summary>
        public override bool Matches(View view)
        {
            return true;
        }
        public override Task Apply(View untypedView)
        {
            // Throws InvalidCastException for any view that is not a RemoveView.
            var view = (global::UI.Pages.RemoveView)untypedView;
            // The width follows the root width, capped at 800 and scaled by 0.8. A root width of
            // 400 gives 320, and a root width of 1200 is capped to 800, giving 640.
            view.Css.Width = new Length.BindingLengthRequest(View.Root.Width, //calc Length binding
                rw => rw.LimitMax(800) * 0.8f);
            view.Css.Padding.Bottom = 30;
            // Centers the dialog vertically: the top margin is half the space left in the root
            // height. With a root height of 800 and a view height of 300, the top margin is (800 -
            // 300) / 2 = 250.
            view.Css.Margin.Top = new Length.BindingLengthRequest(View.Root.Height, view.Height, 
                (ph, h) => (ph - h)/2);
            // Centers the dialog horizontally the same way. A root width of 400 and the 320 width
            // from above give a left margin of 40. The width is itself bound to the root width, so
            // this margin depends on the root width twice.
            view.Css.Margin.Left = new Length.BindingLengthRequest(View.Root.Width, view.Width, 
                (rw, w) => (rw - w)/2);
            view.Css.Border.Radius = 15;
            view.Css.BackgroundColor = "#121212";
            view.Css.Border = new Border(1, "#666");
            // Set after the Border object is replaced on the line before, in the same order as the
            // body, where border-radius: 10px follows 15px.
            view.Css.Border.Radius = 10;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "RemoveView #Caption")]
    [CssBody("color: white; font-size: 20px; padding: 10px; padding-bottom: 0px; text-align: center; vertical-align: middle;")]
    class RemoveViewCaptionCssRule : CssRule
    {
        /// <summary>
        /// Any view with a RemoveView ancestor passes. The #Caption id is not checked in this
        /// method.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.RemoveView>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 20;
            // Padding(10) sets all four sides, then the bottom is reset to 0. The order of these
            // two lines matters: swapped, the bottom would end at 10.
            view.Css.Padding(10);
            view.Css.Padding.Bottom = 0;
            view.Css.TextColor = Colors.White;
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "RemoveView #SubTitle")]
    [CssBody("vertical-align: middle; font-size: 18px; padding-bottom: 15px; padding-top: 15px; padding-left: 10px; padding-right: 10px; text-align: center; color: white; opacity: 0.9;")]
    class RemoveViewSubTitleCssRule : CssRule
    {
        /// <summary>
        /// Uses the same RemoveView ancestor check as the caption rule.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.RemoveView>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 18;
            // The four side assignments give 15 at top and bottom and 10 at left and right, the
            // same as the body's separate padding declarations.
            view.Css.Padding.Bottom = 15;
            view.Css.Padding.Top = 15;
            view.Css.Padding.Left = 10;
            view.Css.Padding.Right = 10;
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextColor = Colors.White;
            view.Css.Opacity = 0.9f;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "RemoveView .Content")]
    [CssBody("text-align: center; color: white;")]
    class RemoveViewContentCssRule : CssRule
    {
        /// <summary>
        /// .Content is a class part. As in the other RemoveView rules, only the RemoveView ancestor
        /// is checked.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.RemoveView>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextColor = Colors.White;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "RemoveView #btnClose")]
    [CssBody("position: absolute; width: 25px; top: 10px; left: calc(\"view.Width,view.Parent.Width, (w,pw) => pw - w - 10\");")]
    class RemoveViewBtnCloseCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.RemoveView>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Width = 25;
            // With Absolute set, X and Y give the button's position as offsets instead of leaving
            // it to the layout.
            view.Css.Absolute = true;
            view.Css.Y = 10;
            // Keeps the button 10 from the parent's right edge. With a parent width of 640 and a
            // button width of 25, X is 640 - 25 - 10 = 605. The binding reads view.Parent, so the
            // view must have a parent when Apply runs.
            view.Css.X = new Length.BindingLengthRequest(view.Width, view.Parent.Width, 
                (w, pw) => pw - w - 10);
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "RemoveView #OptionsStack")]
    [CssBody("margin-top: 10px;")]
    class RemoveViewOptionsStackCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.RemoveView>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Margin.Top = 10;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "RemoveView .OptionButton")]
    [CssBody("background: #ff005c; vertical-align: middle; Width: 80%; margin-bottom: 15px; height: 40px; color: white; border-radius: 8px;")]
    class RemoveViewOptionButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.RemoveView>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Height = 40;
            // 80.Percent() makes the width relative, as in the body's Width: 80%.
            view.Css.Width = 80.Percent();
            view.Css.Margin.Bottom = 15;
            view.Css.BackgroundColor = "#ff005c";
            view.Css.TextAlignment = Alignment.Center;
            view.Css.TextColor = Colors.White;
            view.Css.Border.Radius = 8;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "SearchModule")]
    [CssBody("background: white;")]
    class SearchModuleCssRule : CssRule
    {
        /// <summary>
        /// SearchModule is a bare type selector, so Matches accepts every view passed in.
        /// </summary>
        public override bool Matches(View view)
        {
            return true;
        }
        public override Task Apply(View untypedView)
        {
            // The cast throws InvalidCastException for any view that is not a SearchModule.
            var view = (global::UI.Modules.SearchModule)untypedView;
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "SearchModule #Body")]
    [CssBody("padding: 0; margin: 0;")]
    class SearchModuleBodyCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SearchModule>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            // Zeroes padding and margin on all sides of the #Body view, as in the body.
            view.Css.Padding(0);
            view.Css.Margin(0);
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "SearchModule #BodyContainer")]
    [CssBody("background-image: url(images/SearchBackground.png);")]
    class SearchModuleBodyContainerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Modules.SearchModule>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            // The path is kept relative, as written in url(images/SearchBackground.png).
            view.Css.BackgroundImagePath = "images/SearchBackground.png";
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "SearchModule #List .list-item")]
    [CssBody("border-color: #eee; border-bottom-width: 1px; border-top-width: 0; height: 60px;")]
    class SearchModuleListListItemCssRule : CssRule
    {
        /// <summary>
        /// Requires an ancestor with id List and a SearchModule above that. This method does not
        /// test the .list-item class itself.
        /// </summary>
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "List");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Modules.SearchModule>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Height = 60;
            // A 1px bottom edge in #eee with a zero top edge puts a single line between stacked
            // items.
            view.Css.Border.Color = "#eee";
            view.Css.Border.Bottom = 1;
            view.Css.Border.Top = 0;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "SearchModule #List .list-item #ViewButton")]
    [CssBody("width: 30px; height: 40px; padding: 7px;")]
    class SearchModuleListListItemViewButtonCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The .list-item class part is found with FindParentByCssClass. The List id is then
            // searched above it and the SearchModule above that, so three nested ancestors are
            // required.
            view = CssEngine.FindParentByCssClass(view, "list-item");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentById(view, "List");
            if(view == null) 
            {
                return false;
            }
            view = CssEngine.FindParentByType<global::UI.Modules.SearchModule>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Height = 40;
            view.Css.Width = 30;
            view.Css.Padding(7);
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "WordVideoListSummary .wordName")]
    [CssBody("font-size: 20px; color: #121212; text-align: left; padding: 8px; margin-left: 5px; margin-bottom: 10px;")]
    class WordVideoListSummaryWordNameCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Each WordVideoListSummary rule checks only that a WordVideoListSummary page is above
            // the view. The class part is not tested in these methods.
            view = CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 20;
            // Padding(8) sets all four sides. The margins then add 5 on the left and 10 below,
            // matching the body.
            view.Css.Padding(8);
            view.Css.Margin.Left = 5;
            view.Css.Margin.Bottom = 10;
            view.Css.TextColor = "#121212";
            view.Css.TextAlignment = Alignment.Left;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "WordVideoListSummary .video-text")]
    [CssBody("margin-top: -10px; padding: 8px; margin-left: 5px; font-size: 16px;")]
    class WordVideoListSummaryVideoTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 16;
            view.Css.Padding(8);
            // A top margin of -10 pulls the text 10 up toward the view above it, per margin-top:
            // -10px.
            view.Css.Margin.Top = -10;
            view.Css.Margin.Left = 5;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "WordVideoListSummary .video-rate")]
    [CssBody("padding: 8px; margin-left: 5px; font-size: 16px;")]
    class WordVideoListSummaryVideoRateCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 16;
            view.Css.Padding(8);
            view.Css.Margin.Left = 5;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "WordVideoListSummary .video-year-text")]
    [CssBody("margin-top: -15px; margin-left: 5px; font-size: 16px;")]
    class WordVideoListSummaryVideoYearTextCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Font.Size = 16;
            // Uses -15 here, 5 more than the video-text rule's -10, so the year text sits closer
            // to the view above.
            view.Css.Margin.Top = -15;
            view.Css.Margin.Left = 5;
            return Task.CompletedTask;
        }
    }
    
    [System.EscapeGCopAttribute("Auto-generated")]
    [CssSelector("Styles\\Common.css", "WordVideoListSummary .star-icon")]
    [CssBody("width: 30px; height: 30px; margin-right: -10px; margin-left: 5px;")]
    class WordVideoListSummaryStarIconCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.WordVideoListSummary>(view);
            if(view == null) 
            {
                return false;
            }
            return true;
        }
        public override Task Apply(View view)
        {
            view.Css.Height = 30;
            view.Css.Width = 30;
            // A right margin of -10 lets the next view come 10 closer to the star.
            view.Css.Margin.Right = -10;
            view.Css.Margin.Left = 5;
            return Task.CompletedTask;
        }
    }
}
