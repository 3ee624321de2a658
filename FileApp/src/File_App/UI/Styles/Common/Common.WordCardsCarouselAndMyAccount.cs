/*
 * Holds compiled style rules for the MyAccount page's account-status area, the UserAvatarSelector
 * page, the WordCardsCarousel cards and the WordsList page. Each rule class pairs a Matches test
 * with an Apply method. Matches climbs a candidate view's parent chain to check the ancestors
 * named in its selector. Apply writes the declared values onto the view's Css object or properties
 * and returns a completed task. Matches moves a single view variable upward, so ancestor checks
 * run in right-to-left selector order, and each later search starts where the previous one
 * stopped. Dark styles come in pairs with identical declarations: one needs an ancestor with the
 * dark-mode class, the other a Page ancestor in the dark pseudo state.
 */
namespace File_App.UI.Styles.Common
{
    using System.Threading.Tasks;
    using Zebble.Services;
    using Zebble;
    using Olive;
    
    /// <summary>
    /// Targets the status image inside #AccountStatus on a dark Page's MyAccount view and swaps in
    /// the white waiting icon. Matches checks only ancestors, not the view's own type; Apply casts
    /// the view to ImageView.
    /// </summary>
    [CssSelector("App.UI/Styles/Templates/Menu.scss:26", "Page:dark MyAccount #BodyScroller > #Body ContentFrame.UserDetail #HeaderRow #AccountStatus ImageView")]
    [CssBody("background-image: url(\"Images/Icons/white/waiting.png\");")]
    [EscapeGCop("Auto-generated")]
    class PageDarkMyAccountBodyScrollerBodyContentFrameUserDetailHeaderRowAccountStatusImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Descendant steps are checked right to left. Each lookup climbs from the view found
            // by the previous step, and a null result at any step means that ancestor is missing,
            // so the rule does not match.
            view = CssEngine.FindParentById(view, "AccountStatus");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;
            // Starts at the parent so the loop looks strictly above #HeaderRow for a ContentFrame
            // carrying the UserDetail class. Reaching the root, where the parent is null, ends the
            // test with false.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if ((view is Zebble.ContentFrame) && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            // This enforces the child combinator in #BodyScroller > #Body: only the direct parent
            // of #Body is checked, so any view in between makes the rule fail.
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            // MyAccount in the selector is a page type name, so it is found by type rather than by
            // id.
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            // The :dark pseudo class is tested by climbing from above MyAccount to a Page whose
            // PseudoCssState contains the exact, case-sensitive word dark. A Page without that
            // word is passed over and the climb continues to its parent.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.ImageView)untypedView);
            // Only the image path is set; it is the same path that appears in the url() of the
            // CssBody attribute.
            view.Css.BackgroundImagePath = "Images/Icons/white/waiting.png";
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Gives #AccountStatus a grey background while it has the waiting class and some ancestor of
    /// MyAccount carries the dark-mode class.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:107", ".dark-mode MyAccount #BodyScroller > #Body ContentFrame.UserDetail #HeaderRow #AccountStatus.waiting")]
    [CssBodyAttribute("background-color: #4E4F54;")]
    [EscapeGCop("Auto-generated")]
    class DarkModeMyAccountBodyScrollerBodyContentFrameUserDetailHeaderRowAccountStatusWaitingCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Unlike the ImageView rule, this tests the subject itself first: both its id and the
            // waiting class must be present before any ancestor is searched.
            if (view.Id != "AccountStatus" || !HasClass(view, "waiting")) return false;
            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if ((view is Zebble.ContentFrame) && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            // The class form of dark mode only needs some ancestor of the MyAccount view to have
            // dark-mode. No Page type check is made here, unlike in the :dark twin.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)"#4E4F54");
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Same declaration as the previous rule, but keyed to the Page :dark pseudo state instead of
    /// the dark-mode class.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:107", "Page:dark MyAccount #BodyScroller > #Body ContentFrame.UserDetail #HeaderRow #AccountStatus.waiting")]
    [CssBodyAttribute("background-color: #4E4F54;")]
    [EscapeGCop("Auto-generated")]
    class PageDarkMyAccountBodyScrollerBodyContentFrameUserDetailHeaderRowAccountStatusWaitingCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (view.Id != "AccountStatus" || !HasClass(view, "waiting")) return false;
            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if ((view is Zebble.ContentFrame) && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.BackgroundColor = ((Zebble.Color)"#4E4F54");
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Colours white any TextView nested at any depth inside a waiting #AccountStatus, in
    /// class-based dark mode.
    /// </summary>
    [CssSelectorAttribute("", ".dark-mode MyAccount #BodyScroller > #Body ContentFrame.UserDetail #HeaderRow #AccountStatus.waiting TextView")]
    [CssBodyAttribute("color: #FFFFFF;")]
    [EscapeGCop("Auto-generated")]
    class DarkModeMyAccountBodyScrollerBodyContentFrameUserDetailHeaderRowAccountStatusWaitingTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The #AccountStatus.waiting compound is found by climbing one parent at a time and
            // testing id and class together, because FindParentById takes only an id.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view.Id == "AccountStatus" && HasClass(view, "waiting")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if ((view is Zebble.ContentFrame) && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.TextView)untypedView);
            view.Css.TextColor = ((Zebble.Color)"#FFFFFF");
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Page :dark twin of the TextView rule above, with the same ancestor chain up to MyAccount.
    /// </summary>
    [CssSelectorAttribute("", "Page:dark MyAccount #BodyScroller > #Body ContentFrame.UserDetail #HeaderRow #AccountStatus.waiting TextView")]
    [CssBodyAttribute("color: #FFFFFF;")]
    [EscapeGCop("Auto-generated")]
    class PageDarkMyAccountBodyScrollerBodyContentFrameUserDetailHeaderRowAccountStatusWaitingTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (view.Id == "AccountStatus" && HasClass(view, "waiting")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "HeaderRow");
            if (view == null) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if ((view is Zebble.ContentFrame) && HasClass(view, "UserDetail")) break;
                view = view.parent;
            }
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.TextView)untypedView);
            view.Css.TextColor = ((Zebble.Color)"#FFFFFF");
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Sets the border colour of a waiting UserImage under the MyAccount #Body in dark mode. The
    /// selector has no HeaderRow or UserDetail steps, so any such image below #Body qualifies.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:26", ".dark-mode MyAccount #BodyScroller > #Body UserImage.waiting")]
    [CssBodyAttribute("border-color: #4E4F54;")]
    [EscapeGCop("Auto-generated")]
    class DarkModeMyAccountBodyScrollerBodyUserImageWaitingCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // The type test uses is, so subclasses of UserImage also pass.
            if (!(view is global::UI.Modules.UserImage) || !HasClass(view, "waiting")) return false;
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((global::UI.Modules.UserImage)untypedView);
            // Only Border.Color is assigned; the border's width and other settings are left as
            // they were.
            view.Css.Border.Color = ((Zebble.Color)"#4E4F54");
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Page :dark twin of the UserImage border rule above.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:26", "Page:dark MyAccount #BodyScroller > #Body UserImage.waiting")]
    [CssBodyAttribute("border-color: #4E4F54;")]
    [EscapeGCop("Auto-generated")]
    class PageDarkMyAccountBodyScrollerBodyUserImageWaitingCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            if (!(view is global::UI.Modules.UserImage) || !HasClass(view, "waiting")) return false;
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.MyAccount>(view);
            if (view == null) return false;
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if ((view is Zebble.Page) && view.PseudoCssState.ContainsWholeWord("dark", caseSensitive: true)) break;
                view = view.parent;
            }
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((global::UI.Modules.UserImage)untypedView);
            view.Css.Border.Color = ((Zebble.Color)"#4E4F54");
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Clears the header's bottom margin. Matches checks only for a UserAvatarSelector ancestor, so
    /// the #Header id in the selector is not compared here.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:109", "UserAvatarSelector #Header")]
    [CssBodyAttribute("margin-bottom: 0;")]
    [EscapeGCop("Auto-generated")]
    class UserAvatarSelectorHeaderCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.UserAvatarSelector>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            // The integer 0 is cast to LengthRequest, giving a fixed zero length.
            view.Css.Margin.Bottom = ((Zebble.Length.LengthRequest)0);
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Matches tests only for a UserAvatarSelector ancestor; the #Content id is not compared here.
    /// </summary>
    [CssSelectorAttribute("", "UserAvatarSelector #Content")]
    [CssBodyAttribute("margin-bottom: 20px;")]
    [EscapeGCop("Auto-generated")]
    class UserAvatarSelectorContentCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.UserAvatarSelector>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Margin.Bottom = ((Zebble.Length.LengthRequest)20);
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Centres rows inside the avatar selector's #Content. The chain is #Content above the row,
    /// then UserAvatarSelector above that.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:26", "UserAvatarSelector #Content Row")]
    [CssBodyAttribute("text-align: center;")]
    [EscapeGCop("Auto-generated")]
    class UserAvatarSelectorContentRowCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UserAvatarSelector>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.Row)untypedView);
            view.Css.TextAlignment = ((Zebble.Alignment?)Alignment.Center);
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Turns each image in a #Content row into a square avatar with a white 2-wide border.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:111", "UserAvatarSelector #Content Row ImageView")]
    [CssBodyAttribute("width: calc(\"view.Parent.Width, w => w /6\"); height: calc(\"view.Parent.Width, w => w /6\"); margin: 7px 3px; border: 2px solid #fff; border-radius: 500px;")]
    [EscapeGCop("Auto-generated")]
    class UserAvatarSelectorContentRowImageViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            // Ancestor order mirrors the selector: the nearest Row first, then #Content above it,
            // then the UserAvatarSelector page.
            view = CssEngine.FindParentByType<Zebble.Row>(view);
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UserAvatarSelector>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.ImageView)untypedView);
            // Height and width are both bound to the parent's width through w => w / 6, so the
            // image stays square. For example, a parent 300 wide gives 50 by 50. The parent exists
            // here because Matches already found a Row ancestor.
            view.Css.Height = ((Zebble.Length.LengthRequest)new Zebble.Length.BindingLengthRequest(view.Parent.Width, w => w /6));
            view.Css.Width = ((Zebble.Length.LengthRequest)new Zebble.Length.BindingLengthRequest(view.Parent.Width, w => w /6));
            // The CSS shorthand margin: 7px 3px expands to 7 above and below and 3 on the left and
            // right.
            view.Css.Margin(vertical: ((float)7), horizontal: ((float)3));
            view.Css.Border = new Border(width: 2, color: ((Zebble.Color)"#fff"));
            // A radius of 500 is more than half the side for any parent narrower than 6000. For
            // example, a 300-wide parent gives sides of 50, half of which is 25.
            view.Css.BorderRadius = ((Zebble.BorderRadius)((float)500));
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Sizes the carousel itself. The selector has no ancestor steps, so Matches returns true for
    /// any view, and Apply casts the view to WordCardsCarousel.
    /// </summary>
    [CssSelectorAttribute("", "WordCardsCarousel")]
    [CssBodyAttribute("height: 80px; padding-right: 0; SlideWidth: 140px;")]
    [EscapeGCop("Auto-generated")]
    class WordCardsCarouselCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((WordCardsCarousel)untypedView);
            view.Css.Height = ((Zebble.Length.LengthRequest)((float)80));
            view.Css.Padding.Right = ((Zebble.Length.LengthRequest)((float)0));
            // SlideWidth is not a standard CSS property; this declaration is written straight to
            // the carousel's own SlideWidth as 140.
            view.SlideWidth = ((float?)((float)140));
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Pads each carousel slide 10 above and below and 0 at the sides, from the shorthand padding:
    /// 10px 0.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:26", "WordCardsCarousel Carousel-Slide")]
    [CssBodyAttribute("padding: 10px 0;")]
    [EscapeGCop("Auto-generated")]
    class WordCardsCarouselCarouselSlideCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<WordCardsCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.Plugin.Carousel.Slide)untypedView);
            view.Css.Padding(vertical: ((float)10), horizontal: ((float)0));
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Styles each card with a white background, a left margin of 10, and padding of 14 on top and
    /// 8 on the other sides. The selector writes the nested type WordCardsCarousel.Card as
    /// WordCardsCarousel-Card.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:113", "WordCardsCarousel WordCardsCarousel-Card")]
    [CssBodyAttribute("background: white; margin-left: 10px; padding: 14px 8px 8px 8px;")]
    [EscapeGCop("Auto-generated")]
    class WordCardsCarouselWordCardsCarouselCardCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<WordCardsCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((WordCardsCarousel.Card)untypedView);
            // The four-value CSS order of top, right, bottom, left maps directly onto the named
            // arguments.
            view.Css.Padding(top: ((float)14), right: ((float)8), bottom: ((float)8), left: ((float)8));
            view.Css.Margin.Left = ((Zebble.Length.LengthRequest)((float)10));
            view.Css.BackgroundColor = Colors.White;
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Matches checks for a Card ancestor and then a carousel above that. The row-title class on
    /// the subject is not compared here.
    /// </summary>
    [CssSelectorAttribute("", "WordCardsCarousel WordCardsCarousel-Card .row-title")]
    [CssBodyAttribute("margin: 0 10px; text-align: center;")]
    [EscapeGCop("Auto-generated")]
    class WordCardsCarouselWordCardsCarouselCardRowTitleCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<WordCardsCarousel.Card>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordCardsCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Margin(vertical: ((float)0), horizontal: ((float)10));
            view.Css.TextAlignment = ((Zebble.Alignment?)Alignment.Center);
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// The #Word id is not compared in Matches; only the Card-inside-carousel chain is required
    /// before the size, margin and centring are applied.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:26", "WordCardsCarousel WordCardsCarousel-Card #Word")]
    [CssBodyAttribute("margin-bottom: 2px; text-align: center; font-size: 14px;")]
    [EscapeGCop("Auto-generated")]
    class WordCardsCarouselWordCardsCarouselCardWordCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<WordCardsCarousel.Card>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordCardsCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Font.Size = ((float?)((float)14));
            view.Css.Margin.Bottom = ((Zebble.Length.LengthRequest)2);
            view.Css.TextAlignment = ((Zebble.Alignment?)Alignment.Center);
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Styles the rank label with centred text, a font size of 12 and a bottom margin of 3. It is
    /// matched by the same Card-then-carousel chain, and the #Rank id is not compared.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:115", "WordCardsCarousel WordCardsCarousel-Card #Rank")]
    [CssBodyAttribute("text-align: center; margin-bottom: 3px; font-size: 12px;")]
    [EscapeGCop("Auto-generated")]
    class WordCardsCarouselWordCardsCarouselCardRankCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<WordCardsCarousel.Card>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordCardsCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Font.Size = ((float?)((float)12));
            view.Css.Margin.Bottom = ((Zebble.Length.LengthRequest)3);
            view.Css.TextAlignment = ((Zebble.Alignment?)Alignment.Center);
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Styles the progress text at a font size of 9, centred and coloured. Matches uses the same
    /// Card-then-carousel chain and does not compare the #ProgressView id.
    /// </summary>
    [CssSelectorAttribute("", "WordCardsCarousel WordCardsCarousel-Card #ProgressView")]
    [CssBodyAttribute("font-size: 9px; text-align: center; color: #32BDD2;")]
    [EscapeGCop("Auto-generated")]
    class WordCardsCarouselWordCardsCarouselCardProgressViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<WordCardsCarousel.Card>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordCardsCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.Font.Size = ((float?)((float)9));
            view.Css.TextAlignment = ((Zebble.Alignment?)Alignment.Center);
            view.Css.TextColor = ((Zebble.Color)"#32BDD2");
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Only TextColor is set for .progress-back, and the class itself is not tested in Matches.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:26", "WordCardsCarousel WordCardsCarousel-Card .progress-back")]
    [CssBodyAttribute("color: #D3D6E1;")]
    [EscapeGCop("Auto-generated")]
    class WordCardsCarouselWordCardsCarouselCardProgressBackCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<WordCardsCarousel.Card>(view);
            if (view == null) return false;
            view = CssEngine.FindParentByType<WordCardsCarousel>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.TextColor = ((Zebble.Color)"#D3D6E1");
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// Centres text in views at any depth inside a WordsList page. The subject type is not tested
    /// in Matches, and Apply casts the view to TextView.
    /// </summary>
    [CssSelectorAttribute("App.UI/Styles/Templates/Menu.scss:117", "WordsList TextView")]
    [CssBodyAttribute("text-align: center;")]
    [EscapeGCop("Auto-generated")]
    class WordsListTextViewCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.WordsList>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View untypedView)
        {
            var view = ((Zebble.TextView)untypedView);
            view.Css.TextAlignment = ((Zebble.Alignment?)Alignment.Center);
            return Task.CompletedTask;
        }
    }
    
    /// <summary>
    /// A z-index of 100000 stacks #FixedContainer above views with lower z-index values. Matches
    /// checks only for the WordsList ancestor.
    /// </summary>
    [CssSelectorAttribute("", "WordsList #FixedContainer")]
    [CssBodyAttribute("z-index: 100000;")]
    [EscapeGCop("Auto-generated")]
    class WordsListFixedContainerCssRule : CssRule
    {
        public override bool Matches(View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.WordsList>(view);
            if (view == null) return false;
            return true;
        }
        
        public override Task Apply(View view)
        {
            view.Css.ZIndex = ((int?)((int)100000));
            return Task.CompletedTask;
        }
    }
}
