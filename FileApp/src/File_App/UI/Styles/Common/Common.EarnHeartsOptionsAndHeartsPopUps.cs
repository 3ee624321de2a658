#pragma warning disable
namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Rule for the DailyFreePoints entry in an option row. Matches checks two ancestors in turn:
    /// first an element with class option, then an EarnHeartsOtherOptions page above that element.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:7", "EarnHeartsOtherOptions .option #DailyFreePoints")]
    [global::Zebble.Services.CssBody("width: 19px;")]
    class EarnHeartsOtherOptionsOptionDailyFreePointsCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            // The parameter is overwritten with the option ancestor, so the page lookup that
            // follows starts from that ancestor and not from the original view.
            view = global::Zebble.Services.CssEngine.FindParentByCssClass(view, "option");
            // A null from the class search means no option ancestor exists, and the rule is
            // rejected before the page search runs.
            if (view == null) return false;
            // The page must enclose the option element itself; a null result here also rejects the
            // rule.
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            // The integer is explicitly converted to a LengthRequest of 19, the width given in the
            // CssBody.
            view.Css.Width = (global::Zebble.Length.LengthRequest)19;
            // Nothing here is awaited, so returning the already completed task lets callers that
            // await Apply continue at once.
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Unlike the other option rules, this one tests the view itself. The view must carry class
    /// option and have disable in its pseudo CSS state, and then an EarnHeartsOtherOptions page
    /// must be among its ancestors.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:7", "EarnHeartsOtherOptions .option:disable")]
    [global::Zebble.Services.CssBody("background-color: #D9DDED; opacity: 0.6;")]
    class EarnHeartsOtherOptionsOptionDisableCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            // Both conditions must hold on the same view. A view with class option but without the
            // disable state, or the reverse, is rejected before any ancestor search.
            if (!HasClass(view, "option") || !view.PseudoCssState.ContainsWholeWord("disable", true)) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            // The hex string is explicitly converted to a Zebble.Color, the same shade that the
            // disabled WatchAds rule below uses.
            view.Css.BackgroundColor = (global::Zebble.Color)"#D9DDED";
            // Opacity 0.6 applies to the option view itself, as the CssBody sets it.
            view.Css.Opacity = 0.6f;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Matches checks only the ancestor side of this selector: a disabled option somewhere above
    /// the view, and the page above that option.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:8", "EarnHeartsOtherOptions .option:disable .heart")]
    [global::Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/disabled-heart.png\");")]
    class EarnHeartsOtherOptionsOptionDisableHeartCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            // The climb starts at the parent, so the view's own classes and state can never
            // satisfy the option test; only a strict ancestor can.
            view = view.parent;
            // The loop ends in one of two ways. It returns false when parent becomes null at the
            // root, or it breaks on the first ancestor that has both class option and the disable
            // state. Example: a heart inside a plain option that sits inside a disabled option
            // fails on the plain one, and the climb goes on to the disabled one.
            while (true)
            {
                if (view == null) return false;
                if (HasClass(view, "option") && view.PseudoCssState.ContainsWholeWord("disable", true)) break;
                view = view.parent;
            }
            // The page search resumes from the disabled option found by the loop, so the page must
            // enclose that option.
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            // Only the background image path is set; every other property of the view is left as
            // it is.
            view.Css.BackgroundImagePath = "Images/Icons/black/disabled-heart.png";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Uses the same ancestor walk as the heart rule, but Apply expects a TextView.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:8", "EarnHeartsOtherOptions .option:disable TextView")]
    [global::Zebble.Services.CssBody("color: #3A1251;")]
    class EarnHeartsOtherOptionsOptionDisableTextViewCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            // This walk is identical to the heart rule's. A change to the disabled-option test has
            // to be made in both places to keep the two rules in step.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                if (HasClass(view, "option") && view.PseudoCssState.ContainsWholeWord("disable", true)) break;
                view = view.parent;
            }
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            // The cast throws InvalidCastException if any view other than a TextView reaches
            // Apply, so this rule must only be applied to text views.
            var view = (global::Zebble.TextView)untypedView;
            // The colour is set through the typed view, giving the #3A1251 text colour from the
            // CssBody.
            view.Css.TextColor = (global::Zebble.Color)"#3A1251";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Pro icon rule. It needs an ancestor with id Pro and an EarnHeartsOtherOptions page above
    /// that ancestor.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:8", "EarnHeartsOtherOptions #Pro .icon")]
    [global::Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/pro-dark.png\"); padding-top: 4px;")]
    class EarnHeartsOtherOptionsProIconCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            // The page lookup that follows starts from the Pro container found here, not from the
            // icon.
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Pro");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            // Only the top padding becomes 4; the other padding sides are not touched. The image
            // is set on the next line.
            view.Css.Padding.Top = (global::Zebble.Length.LengthRequest)4;
            view.Css.BackgroundImagePath = "Images/Icons/black/pro-dark.png";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Uses the same two-step ancestor test as the Pro icon rule, keyed on id Uncover. It sets only
    /// the image and no padding.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:7", "EarnHeartsOtherOptions #Uncover .icon")]
    [global::Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/brain2.png\");")]
    class EarnHeartsOtherOptionsUncoverIconCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Uncover");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/brain2.png";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Icon rule for the WatchAds entry: it matches below an element with id WatchAds inside the
    /// page. The two disabled rules that follow add class checks on that same element.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:9", "EarnHeartsOtherOptions #WatchAds .icon")]
    [global::Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/ads-dark.png\");")]
    class EarnHeartsOtherOptionsWatchAdsIconCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "WatchAds");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/ads-dark.png";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// This rule tests the view itself. Its Id must equal WatchAds and it must carry class
    /// disabled; only then is the page ancestor searched.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:9", "EarnHeartsOtherOptions #WatchAds.disabled")]
    [global::Zebble.Services.CssBody("background-color: #D9DDED;")]
    class EarnHeartsOtherOptionsWatchAdsDisabledCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            // String inequality in C# is ordinal and case-sensitive, so an Id that differs only in
            // letter case fails this test.
            if (view.Id != "WatchAds" || !HasClass(view, "disabled")) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            // Sets the same #D9DDED background as the disabled option rule but leaves opacity
            // unchanged; the next rule dims the contents instead.
            view.Css.BackgroundColor = (global::Zebble.Color)"#D9DDED";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Universal-descendant rule: any view with a disabled WatchAds ancestor inside the page gets
    /// opacity 0.5.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:7", "EarnHeartsOtherOptions #WatchAds.disabled *")]
    [global::Zebble.Services.CssBody("opacity: 0.5;")]
    class EarnHeartsOtherOptionsWatchAdsDisabled_1CssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            // The walk starts at the parent, so this rule does not dim the disabled WatchAds
            // element itself, only what it contains.
            view = view.parent;
            while (true)
            {
                if (view == null) return false;
                // The Id and the class must both match on the same ancestor. A WatchAds ancestor
                // without disabled is passed over, and the climb goes on until it reaches null and
                // returns false.
                if (view.Id == "WatchAds" && HasClass(view, "disabled")) break;
                view = view.parent;
            }
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            // Opacity 0.5 is applied to each matching descendant.
            view.Css.Opacity = 0.5f;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Share icon rule: it requires an ancestor with id Share and then an EarnHeartsOtherOptions
    /// page above that ancestor.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:10", "EarnHeartsOtherOptions #Share .icon")]
    [global::Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/share-dark.png\");")]
    class EarnHeartsOtherOptionsShareIconCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            // The page search begins from the Share container returned here.
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Share");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/share-dark.png";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Friends icon rule, built on the same pattern of an id ancestor followed by a page ancestor.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:7", "EarnHeartsOtherOptions #Friends .icon")]
    [global::Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/add-dark.png\");")]
    class EarnHeartsOtherOptionsFriendsIconCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Friends");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/add-dark.png";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Matches performs only the page-ancestor search; a null result from FindParentByType rejects
    /// the rule.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:11", "EarnHeartsOtherOptions #Wait")]
    [global::Zebble.Services.CssBody("border: 1px #191919; border-radius: 5px; background-color: transparent;")]
    class EarnHeartsOtherOptionsWaitCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            // The Border is built from width 1 and the #191919 colour taken from the border
            // shorthand.
            view.Css.Border = new global::Zebble.Border(1f, (global::Zebble.Color)"#191919");
            // A radius of 5 and the transparent background complete the CssBody for this rule.
            view.Css.BorderRadius = 5f;
            view.Css.BackgroundColor = global::Zebble.Colors.Transparent;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Wait icon rule: it requires an ancestor with id Wait inside an EarnHeartsOtherOptions page.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:7", "EarnHeartsOtherOptions #Wait .icon")]
    [global::Zebble.Services.CssBody("background-image: url(\"Images/Icons/black/time-dark.png\");")]
    class EarnHeartsOtherOptionsWaitIconCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Wait");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.EarnHeartsOtherOptions>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.BackgroundImagePath = "Images/Icons/black/time-dark.png";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Header rule for AlreadyTryPopUp. Matches performs only the popup-type ancestor search.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:12", "AlreadyTryPopUp #Header")]
    [global::Zebble.Services.CssBody("margin-bottom: 0; padding: 0; padding: 5px 10px 0 10px;")]
    class AlreadyTryPopUpHeaderCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AlreadyTryPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            // Padding is reset to zero first, following the plain padding: 0 declaration.
            view.Css.Padding(0f);
            // This call carries the shorthand values 5, 10, 0 and 10 from the later padding
            // declaration. It runs after the reset, following the order of the declarations in the
            // CssBody.
            view.Css.Padding(null, null, null, 5f, 10f, 0f, 10f);
            // The zero bottom margin is set last; it is independent of the two padding calls
            // above.
            view.Css.Margin.Bottom = (global::Zebble.Length.LengthRequest)0;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Content rule for AlreadyTryPopUp, scoped by the popup type alone.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:7", "AlreadyTryPopUp #Content")]
    [global::Zebble.Services.CssBody("padding: 0 15px;")]
    class AlreadyTryPopUpContentCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AlreadyTryPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            // Corresponds to the two-value padding: 0 15px shorthand in the CssBody.
            view.Css.Padding(null, 15f, 0f);
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Centres text views under an element with id Content inside the popup.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:13", "AlreadyTryPopUp #Content TextView")]
    [global::Zebble.Services.CssBody("text-align: center;")]
    class AlreadyTryPopUpContentTextViewCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AlreadyTryPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            // The cast throws if the matched view is not a TextView.
            var view = (global::Zebble.TextView)untypedView;
            // The CSS value text-align: center maps to Alignment.Middle.
            view.Css.TextAlignment = global::Zebble.Alignment.Middle;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Intro styling: font size 20, padding 10 and the #32BDD2 text colour, applied below a Content
    /// ancestor inside the popup.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:7", "AlreadyTryPopUp #Content #Intro")]
    [global::Zebble.Services.CssBody("font-size: 20px; color: #32BDD2; padding: 10px;")]
    class AlreadyTryPopUpContentIntroCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AlreadyTryPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.Font.Size = 20f;
            // The one-argument Padding call mirrors padding: 10px from the CssBody.
            view.Css.Padding(10f);
            view.Css.TextColor = (global::Zebble.Color)"#32BDD2";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Description styling: only the font size changes, to 16.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:15", "AlreadyTryPopUp #Content #Description")]
    [global::Zebble.Services.CssBody("font-size: 16px;")]
    class AlreadyTryPopUpContentDescriptionCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.AlreadyTryPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.Font.Size = 16f;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Same body as the AlreadyTryPopUp header rule but scoped to HeartsRefilledPopUp. The two are
    /// separate classes, so changing one leaves the other as it is.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:15", "HeartsRefilledPopUp #Header")]
    [global::Zebble.Services.CssBody("margin-bottom: 0; padding: 0; padding: 5px 10px 0 10px;")]
    class HeartsRefilledPopUpHeaderCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.HeartsRefilledPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            // Reset first, then apply the shorthand values, in the same order as in the
            // AlreadyTryPopUp header rule.
            view.Css.Padding(0f);
            view.Css.Padding(null, null, null, 5f, 10f, 0f, 10f);
            view.Css.Margin.Bottom = (global::Zebble.Length.LengthRequest)0;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Content padding for HeartsRefilledPopUp, scoped by the popup type alone.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:15", "HeartsRefilledPopUp #Content")]
    [global::Zebble.Services.CssBody("padding: 0 15px;")]
    class HeartsRefilledPopUpContentCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.HeartsRefilledPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.Padding(null, 15f, 0f);
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Sizes image views under a Content ancestor inside HeartsRefilledPopUp to 80 by 80.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:15", "HeartsRefilledPopUp #Content ImageView")]
    [global::Zebble.Services.CssBody("width: 80px; height: 80px;")]
    class HeartsRefilledPopUpContentImageViewCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.HeartsRefilledPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            // The cast to ImageView throws InvalidCastException for any other view type.
            var view = (global::Zebble.ImageView)untypedView;
            view.Css.Height = (global::Zebble.Length.LengthRequest)80;
            view.Css.Width = (global::Zebble.Length.LengthRequest)80;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Centres text views under Content inside HeartsRefilledPopUp, the same way as the
    /// AlreadyTryPopUp text rule.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:15", "HeartsRefilledPopUp #Content TextView")]
    [global::Zebble.Services.CssBody("text-align: center;")]
    class HeartsRefilledPopUpContentTextViewCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.HeartsRefilledPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View untypedView)
        {
            var view = (global::Zebble.TextView)untypedView;
            view.Css.TextAlignment = global::Zebble.Alignment.Middle;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// PointAmount styling: font size 24, the bold font family, and padding 10 on all sides.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:15", "HeartsRefilledPopUp #Content #PointAmount")]
    [global::Zebble.Services.CssBody("font-size: 24px; font-family: \"Poppins-Bold.otf#Poppins\"; padding: 10px;")]
    class HeartsRefilledPopUpContentPointAmountCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.HeartsRefilledPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.Font.Size = 24f;
            // Font.Name receives the family string from the CssBody without its surrounding
            // quotes.
            view.Css.Font.Name = "Poppins-Bold.otf#Poppins";
            view.Css.Padding(10f);
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// PointText styling: font size 20 with the semi-bold family string.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:15", "HeartsRefilledPopUp #Content #PointText")]
    [global::Zebble.Services.CssBody("font-size: 20px; font-family: \"Poppins-SemiBold.otf#Poppins\";")]
    class HeartsRefilledPopUpContentPointTextCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.HeartsRefilledPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.Font.Size = 20f;
            view.Css.Font.Name = "Poppins-SemiBold.otf#Poppins";
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }

    /// <summary>
    /// Cause styling: font size 16, the light family string, top padding 15 and opacity 0.7.
    /// </summary>
    [global::Olive.EscapeGCopAttribute("Auto-generated")]
    [global::Zebble.Services.CssSelector("App.UI/Styles/Features/GapMap.scss:7", "HeartsRefilledPopUp #Content #Cause")]
    [global::Zebble.Services.CssBody("font-size: 16px; font-family: \"Poppins-Light.otf#Poppins\"; padding-top: 15px; opacity: 0.7;")]
    class HeartsRefilledPopUpContentCauseCssRule : global::Zebble.Services.CssRule
    {
        public override bool Matches(global::Zebble.View view)
        {
            view = global::Zebble.Services.CssEngine.FindParentById(view, "Content");
            if (view == null) return false;
            view = global::Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.HeartsRefilledPopUp>(view);
            if (view == null) return false;
            return true;
        }

        public override global::System.Threading.Tasks.Task Apply(global::Zebble.View view)
        {
            view.Css.Font.Size = 16f;
            view.Css.Font.Name = "Poppins-Light.otf#Poppins";
            // Only the top padding is set; the other padding sides of this view are not changed.
            view.Css.Padding.Top = (global::Zebble.Length.LengthRequest)15;
            // The 0.7 opacity dims this view as the CssBody sets it.
            view.Css.Opacity = 0.7f;
            return global::System.Threading.Tasks.Task.CompletedTask;
        }
    }
}
