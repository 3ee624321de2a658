/*
 * Style rules for parts of the EarnHeartsOtherOptions and UploadScreenshot pages; each rule pairs
 * a Matches test with an Apply step that writes fixed CSS values onto a view. Matches reads its
 * selector from right to left. It climbs from the view through its ancestors and returns false as
 * soon as a required ancestor is missing, so only views with the whole chain present get styled.
 * Most EarnHeartsOtherOptions rules come in twins with the same body: one needs an ancestor with
 * the dark-mode class, the other a Page ancestor whose pseudo state holds dark. Apply runs
 * synchronously and returns an already completed task.
 */
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Services;
using UI.Pages;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Sets a white disabled-heart image on a view that sits under an option in the disable pseudo
    /// state, inside EarnHeartsOtherOptions, inside a Page in the dark pseudo state. Matches tests
    /// only this ancestor chain, not the target's own heart class.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/GapMap.scss:19", "Page:dark EarnHeartsOtherOptions .option:disable .heart")]
    [CssBody("background-image: url(\"Images/Icons/white/disabled-heart.png\");")]
    class PageDarkEarnHeartsOtherOptionsOptionDisableHeartCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The climb starts at the parent, so the target view itself is never taken as the
            // disabled option.
            view = view.parent;
            while (view != null)
            {
                // The class and the disable pseudo state must be on the same ancestor. An option
                // that is not disabled is passed over, and the climb goes on upward, so a disabled
                // option further out can still match.
                if (HasClass(view, "option") && view.PseudoCssState.ContainsWholeWord("disable")) break;
                view = view.parent;
            }
            if (view == null) return false;
            // The page search starts from the option just found, which keeps the order the
            // selector needs: the option inside the page.
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            // Starts above the EarnHeartsOtherOptions view, so only its ancestors are tested as
            // the dark Page, never the view itself.
            view = view.parent;
            while (view != null)
            {
                // Both conditions must hold on one ancestor. A dark pseudo state on a non-Page
                // view does not count, and neither does a Page that is not dark. ContainsWholeWord
                // lets dark be found among other words in the pseudo state text.
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }

            // Reaching the root without a dark Page rejects the view, even though the option and
            // page were both found.
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Only the background image path changes; the rule touches no other property.
            view.Css.BackgroundImagePath = "Images/Icons/white/disabled-heart.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same option-and-page chain as the heart rule, but the last step looks for the dark-mode
    /// class instead of a dark Page. A match greys the option's text.
    /// </summary>
    [EscapeGCop("Auto-generated")]
    [CssSelector("App.UI/Styles/Features/GapMap.scss:25", ".dark-mode EarnHeartsOtherOptions .option:disable TextView")]
    [CssBody("color: #737373;")]
    class DarkModeEarnHeartsOtherOptionsOptionDisableTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // As in the heart rule, the walk begins above the target. Both the class and the
            // disable pseudo state must be on one ancestor.
            view = view.parent;
            while (view != null)
            {
                if (HasClass(view, "option") && view.PseudoCssState.ContainsWholeWord("disable")) break;
                view = view.parent;
            }
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            // Any ancestor of the page with the dark-mode class satisfies the leading .dark-mode.
            // This one call stands in for the Page pseudo-state loop used by the twin rule.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Matches never checks the view's type. Apply casts to TextView, so any other view
            // type reaching this point raises InvalidCastException.
            var view = (Zebble.TextView)untypedView;
            view.Css.TextColor = (Color)"#737373";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark twin of the grey text rule. Its Matches is the same as the heart rule's; only
    /// Apply differs.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:25", "Page:dark EarnHeartsOtherOptions .option:disable TextView")]
    [CssBodyAttribute("color: #737373;")]
    class PageDarkEarnHeartsOtherOptionsOptionDisableTextViewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = view.parent;
            while (view != null)
            {
                if (HasClass(view, "option") && view.PseudoCssState.ContainsWholeWord("disable")) break;
                view = view.parent;
            }
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            // As in the heart rule, the dark Page must be a strict ancestor of the
            // EarnHeartsOtherOptions view.
            view = view.parent;
            while (view != null)
            {
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }

            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // Same TextView cast as the dark-mode twin, with the same InvalidCastException for
            // other view types.
            var view = (Zebble.TextView)untypedView;
            view.Css.TextColor = (Color)"#737373";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// White brain icon for views inside the Uncover element of EarnHeartsOtherOptions under
    /// dark-mode. The icon class on the target is not tested here.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:25", ".dark-mode EarnHeartsOtherOptions #Uncover .icon")]
    [CssBodyAttribute("background-image: url(\"Images/Icons/white/brain2.png\");")]
    class DarkModeEarnHeartsOtherOptionsUncoverIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The Uncover element is searched first, and each later search starts from the view
            // the previous one returned. This keeps the nesting order Uncover, then page, then
            // dark-mode.
            view = CssEngine.FindParentById(view, "Uncover");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;            
            // A null result at any step ends the match, so a dark-mode class with no Uncover
            // element beneath it styles nothing.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/brain2.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark twin of the Uncover icon rule. The dark Page is searched above the
    /// EarnHeartsOtherOptions view, as in the heart rule.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:25", "Page:dark EarnHeartsOtherOptions #Uncover .icon")]
    [CssBodyAttribute("background-image: url(\"Images/Icons/white/brain2.png\");")]
    class PageDarkEarnHeartsOtherOptionsUncoverIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Uncover");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            // Starting at the parent keeps the page view itself out of the dark Page test.
            view = view.parent;
            while (view != null)
            {
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }

            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/brain2.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// White ads icon for views inside the WatchAds element under dark-mode. The chain and its
    /// early null exits match the Uncover rule, with a different id.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:19", ".dark-mode EarnHeartsOtherOptions #WatchAds .icon")]
    [CssBodyAttribute("background-image: url(\"Images/Icons/white/ads-white.png\");")]
    class DarkModeEarnHeartsOtherOptionsWatchAdsIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The WatchAds element must enclose the target; the target's own icon class is not
            // checked.
            view = CssEngine.FindParentById(view, "WatchAds");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;            
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/ads-white.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark twin of the WatchAds icon rule.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:19", "Page:dark EarnHeartsOtherOptions #WatchAds .icon")]
    [CssBodyAttribute("background-image: url(\"Images/Icons/white/ads-white.png\");")]
    class PageDarkEarnHeartsOtherOptionsWatchAdsIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "WatchAds");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            // The dark Page loop starts above the EarnHeartsOtherOptions view, as in every
            // Page:dark rule here.
            view = view.parent;
            while (view != null)
            {
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }

            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/ads-white.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Targets the WatchAds element itself, not a descendant, because #WatchAds.disabled is a
    /// compound selector on one view. It sets a dark background under dark-mode.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:27", ".dark-mode EarnHeartsOtherOptions #WatchAds.disabled")]
    [CssBodyAttribute("background-color: #191919;")]
    class DarkModeEarnHeartsOtherOptionsWatchAdsDisabledCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Id and class are both tested on the view, and failing either returns false before
            // any ancestor search. For example, the WatchAds view without the disabled class
            // fails, and so does any view that has the disabled class but a different id.
            if (view.Id != "WatchAds" || !HasClass(view, "disabled")) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;            
            // The dark-mode search starts at the page found above, so the class may sit on the
            // page's ancestors but not below it.
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The hex string is cast to Color, matching the color in the selector body.
            view.Css.BackgroundColor = (Color)"#191919";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark twin of the disabled WatchAds background rule. The id and class are tested on the
    /// view itself, as in the dark-mode version.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:27", "Page:dark EarnHeartsOtherOptions #WatchAds.disabled")]
    [CssBodyAttribute("background-color: #191919;")]
    class PageDarkEarnHeartsOtherOptionsWatchAdsDisabledCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The same early exit on id and class as the twin, before any climbing.
            if (view.Id != "WatchAds" || !HasClass(view, "disabled")) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            view = view.parent;
            while (view != null)
            {
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }

            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundColor = (Color)"#191919";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// White add icon for views inside the Friends element of EarnHeartsOtherOptions under
    /// dark-mode. The steps are the same as in the Uncover and WatchAds icon rules.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:19", ".dark-mode EarnHeartsOtherOptions #Friends .icon")]
    [CssBodyAttribute("background-image: url(\"Images/Icons/white/add-white.png\");")]
    class DarkModeEarnHeartsOtherOptionsFriendsIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Friends must enclose the target; the icon class is not checked here.
            view = CssEngine.FindParentById(view, "Friends");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;            
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/add-white.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark twin of the Friends icon rule.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:19", "Page:dark EarnHeartsOtherOptions #Friends .icon")]
    [CssBodyAttribute("background-image: url(\"Images/Icons/white/add-white.png\");")]
    class PageDarkEarnHeartsOtherOptionsFriendsIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Friends");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            // The climb starts above the page view, so the page itself is never tested as the dark
            // Page.
            view = view.parent;
            while (view != null)
            {
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }

            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/add-white.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Gives a white border and rounded corners under dark-mode. Matches needs only the page and a
    /// dark-mode ancestor; it does not test the view's own id here.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:28", ".dark-mode EarnHeartsOtherOptions #Wait")]
    [CssBodyAttribute("border: 1px #FFF; border-radius: 5px;")]
    class DarkModeEarnHeartsOtherOptionsWaitCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // This is the first and only step, so any view inside the page under dark-mode passes
            // Matches.
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;            
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // A width of 1 and color #FFF mirror the border shorthand in the selector body; the
            // radius of 5 comes from border-radius.
            view.Css.Border = new Border(1, (Color)"#FFF");
            view.Css.BorderRadius = 5;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark twin of the Wait border rule. As with its twin, the Wait id is not tested.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/GapMap.scss:28", "Page:dark EarnHeartsOtherOptions #Wait")]
    [CssBodyAttribute("border: 1px #FFF; border-radius: 5px;")]
    class PageDarkEarnHeartsOtherOptionsWaitCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            // As in the other Page:dark rules, the search for the dark Page begins above the
            // EarnHeartsOtherOptions view.
            view = view.parent;
            while (view != null)
            {
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }

            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Same border and radius values as the dark-mode twin.
            view.Css.Border = new Border(1, (Color)"#FFF");
            view.Css.BorderRadius = 5;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// White clock icon for views inside the Wait element under dark-mode. The chain is the same as
    /// in the other icon rules, with Wait as the required id.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", ".dark-mode EarnHeartsOtherOptions #Wait .icon")]
    [CssBodyAttribute("background-image: url(\"Images/Icons/white/time-white.png\");")]
    class DarkModeEarnHeartsOtherOptionsWaitIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The Wait element must enclose the target. Without it, the rule fails before the page
            // is searched.
            view = CssEngine.FindParentById(view, "Wait");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;            
            view = CssEngine.FindParentByCssClass(view, "dark-mode");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/time-white.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Page:dark twin of the Wait icon rule.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("", "Page:dark EarnHeartsOtherOptions #Wait .icon")]
    [CssBodyAttribute("background-image: url(\"Images/Icons/white/time-white.png\");")]
    class PageDarkEarnHeartsOtherOptionsWaitIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentById(view, "Wait");
            if (view == null) return false;
            view = CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            // Only ancestors of the page view are checked for the dark Page state.
            view = view.parent;
            while (view != null)
            {
                if (view is Zebble.Page && view.PseudoCssState.ContainsWholeWord("dark")) break;
                view = view.parent;
            }

            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/white/time-white.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizes and pads the Body element of UploadScreenshot. For the child combinator, Matches
    /// checks only the immediate parent's id; the view's own Body id is not tested here.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Settings.scss:47", "UploadScreenshot #BodyScroller > #Body")]
    [CssBodyAttribute("height: calc(\"Container\"); padding: 20px 50px 10px 50px;")]
    class UploadScreenshotBodyScrollerBodyCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // One step up, with no loop, enforces the > combinator: the direct parent, and no
            // further ancestor, must be BodyScroller. A root view with no parent fails at once.
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            // The page may be any ancestor of BodyScroller, so BodyScroller can be nested at any
            // depth in the page.
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // calc of Container in the selector body becomes the Container auto strategy for
            // height.
            view.Css.Height = Length.AutoStrategy.Container;
            // The arguments follow the CSS shorthand order 20px 50px 10px 50px: top 20, right 50,
            // bottom 10, left 50.
            view.Css.Padding(top: 20, right: 50, bottom: 10, left: 50);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Adds a top margin to views inside Body. Body may be any ancestor, but its direct parent must
    /// be BodyScroller inside the page.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Settings.scss:50", "UploadScreenshot #BodyScroller > #Body #ContentContainer")]
    [CssBodyAttribute("margin-top: 20px;")]
    class UploadScreenshotBodyScrollerBodyContentContainerCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Body is found through the descendant combinator, then a single parent step applies
            // the child combinator between BodyScroller and Body.
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            // An id mismatch on that one parent ends the match; the search does not go on upward
            // for another BodyScroller.
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Only the top margin is written; the other margins are left as they are.
            view.Css.Margin.Top = 20;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Purple border for views inside Placeholder. ContentContainer and Body are each searched from
    /// the previous hit, so all four levels must nest in selector order.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Settings.scss:52", "UploadScreenshot #BodyScroller > #Body #ContentContainer #Placeholder")]
    [CssBodyAttribute("border: 2px #755985;")]
    class UploadScreenshotBodyScrollerBodyContentContainerPlaceholderCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The Placeholder id itself is not tested. Matching starts at the ContentContainer
            // ancestor, so any view inside ContentContainer passes.
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // A width of 2 and color #755985 mirror the border shorthand in the selector body.
            view.Css.Border = new Border(2, (Color)"#755985");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same chain and border as the Placeholder rule, for the selector ending in Preview. Again,
    /// Matches does not check the Preview id.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Settings.scss:52", "UploadScreenshot #BodyScroller > #Body #ContentContainer #Preview")]
    [CssBodyAttribute("border: 2px #755985;")]
    class UploadScreenshotBodyScrollerBodyContentContainerPreviewCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The chain is identical to the Placeholder rule's, step for step.
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Border = new Border(2, (Color)"#755985");
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizes, spaces and horizontally centers the upload icon inside Placeholder. Matches adds a
    /// Placeholder search before the ContentContainer, Body and BodyScroller steps.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:2", "UploadScreenshot #BodyScroller > #Body #ContentContainer #Placeholder #Icon")]
    [CssBodyAttribute("width: 50px; height: 50px; background-image: url(\"Images/Icons/white/upload-placeholder.png\"); margin-bottom: 15px; margin-left: calc(\"view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2\");")]
    class UploadScreenshotBodyScrollerBodyContentContainerPlaceholderIconCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Each search starts from the view the last one found, so the ancestors must be
            // Placeholder, ContentContainer, Body and BodyScroller from inner to outer.
            view = CssEngine.FindParentById(view, "Placeholder");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // The fixed 50 by 50 size gives the centering binding below a known view width.
            view.Css.Height = 50;
            view.Css.Width = 50;
            view.Css.Margin.Bottom = 15;
            // The left margin is bound to the parent's width and this view's width and recomputed
            // from both. For example, a parent 300 wide and an icon 50 wide give (300 - 50) / 2 =
            // 125, which centers the icon.
            view.Css.Margin.Left = new global::Zebble.Length.BindingLengthRequest(view.Parent.Width, view.Width, (pw, vw) => (pw - vw) / 2);
            view.Css.BackgroundImagePath = "Images/Icons/white/upload-placeholder.png";
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Text style for views inside Placeholder. The ancestor chain is identical to the icon rule's,
    /// and the Choose id is not tested.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:4", "UploadScreenshot #BodyScroller > #Body #ContentContainer #Placeholder #Choose")]
    [CssBodyAttribute("color: #755985; text-align: center; font-size: 13px; font-family: \"Poppins-Light.otf#Poppins\";")]
    class UploadScreenshotBodyScrollerBodyContentContainerPlaceholderChooseCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Same four-step ancestor check as the icon rule, starting at Placeholder.
            view = CssEngine.FindParentById(view, "Placeholder");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "ContentContainer");
            if (view == null) return false;
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Font size, font name, color and centered alignment are set directly from the values
            // in the selector body.
            view.Css.Font.Size = 13;
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            view.Css.TextColor = (Color)"#755985";
            view.Css.TextAlignment = Alignment.Center;
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// Top padding for views inside Body. Matches is identical to the ContentContainer rule's and
    /// does not test the Actions id.
    /// </summary>
    [EscapeGCopAttribute("Auto-generated")]
    [CssSelectorAttribute("App.UI/Styles/Features/Guide.scss:5", "UploadScreenshot #BodyScroller > #Body #Actions")]
    [CssBodyAttribute("padding-top: 50px;")]
    class UploadScreenshotBodyScrollerBodyActionsCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Body may be any ancestor, and its direct parent must then be BodyScroller inside the
            // page.
            view = CssEngine.FindParentById(view, "Body");
            if (view == null) return false;
            view = view.parent;
            if (view == null) return false;
            if (view.Id != "BodyScroller") return false;
            view = CssEngine.FindParentByType<global::UI.Pages.UploadScreenshot>(view);
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            // Only the top padding is written; the other sides are left as they are.
            view.Css.Padding.Top = 50;
            return Task.CompletedTask;
        }
    }
}
