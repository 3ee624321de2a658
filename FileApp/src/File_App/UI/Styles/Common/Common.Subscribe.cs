/*
 * Turns the Styles\Common.css rules for the future-pro popup and the Subscribe page into one
 * CssRule subclass per selector, each carrying its selector and declaration text as attributes. In
 * every rule, Matches walks up the view tree from the candidate view, looking for the selector's
 * ancestors from innermost to outermost. Each search starts from the ancestor just found, so the
 * ancestors must nest in the same order as in the selector. Apply then writes the declarations
 * straight into the view's Css object and returns a completed task without any asynchronous work.
 * The classes share no state, and none depends on another.
 */
using Zebble;

namespace File_App.UI.Styles.Common
{
    /// <summary>
    /// Targets TextViews inside the popup's Content container, giving them 15px padding on the left
    /// and right and centred text; top and bottom padding are not touched.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"FutureProPopup #Content TextView"), Zebble.Services.CssBody(@"padding-left: 15px; padding-right: 15px; text-align: center;")] internal class FutureProPopupContentTextViewCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Finds the nearest ancestor with id Content, then searches upward from that ancestor for
        /// a FutureProPopup; a null at either step means no match. Only the ancestors are tested
        /// here, not the view's own type.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentById(view, "Content"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FutureProPopup>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// The double cast checks at run time that the view is a TextView, so any other view type
        /// throws InvalidCastException before any style is set.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) { var view = (Zebble.View)(Zebble.TextView)untypedView; view.Css.Padding.Left = 15; view.Css.Padding.Right = 15; view.Css.TextAlignment = Zebble.Alignment.Middle; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Heading text in the popup content; the 10px bottom margin spaces it from whatever follows
    /// it.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"FutureProPopup #Content .header"), Zebble.Services.CssBody(@"font-size: 22px; margin-bottom: 10px;")] internal class FutureProPopupContentHeaderCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same ancestor chain as the TextView rule above: Content first, then FutureProPopup above
        /// it. This method does not check the .header class on the view itself.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentById(view, "Content"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FutureProPopup>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// Font size is a plain number here, so the px unit of 22px in the CSS body is dropped.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Font.Size = (22); view.Css.Margin.Bottom = 10; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Icon area in the popup, with a fixed 70px height and its background image centred.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"FutureProPopup #Content .icon"), Zebble.Services.CssBody(@"background-position: center; height: 70px;")] internal class FutureProPopupContentIconCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The ancestor test is identical to the header rule's, so this method alone does not tell
        /// an .icon view from a .header one.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentById(view, "Content"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.FutureProPopup>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// background-position: center maps to BackgroundImageAlignment Middle rather than to a
        /// position value, and the width is left unset.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Height = 70; view.Css.BackgroundImageAlignment = Zebble.Alignment.Middle; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Background colour for the Subscribe page's scroll wrapper. The same hex value appears again
    /// in the card duration, card description and subscription button rules, so changing this
    /// colour everywhere means editing all of them.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper"), Zebble.Services.CssBody(@"background: #52becc;")] internal class SubscribeBodyScrollerWrapperCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// One-level selector: the only requirement is a Subscribe ancestor, so any view below a
        /// Subscribe page passes this test whatever its own id is.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// The colour is assigned as a hex string rather than as a named constant.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.BackgroundColor = @"#52becc"; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Removes all padding from the Body inside the scroll wrapper.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body"), Zebble.Services.CssBody(@"padding: 0;")] internal class SubscribeBodyScrollerWrapperBodyCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Looks for BodyScrollerWrapper first, then for Subscribe above it, so a wrapper that is
        /// not inside a Subscribe page fails.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// Padding(0) sets all four sides in one call, matching the padding: 0 shorthand.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Padding(0); return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Rows in the body get 5px horizontal padding and no vertical padding, from the two-value
    /// shorthand 0 5px.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .row"), Zebble.Services.CssBody(@"padding: 0 5px;")] internal class SubscribeBodyScrollerWrapperBodyRowCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Three-step climb: Body, then BodyScrollerWrapper above Body, then Subscribe above that.
        /// The first missing ancestor ends the check with false.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Padding(null, 5, 0); return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Zeroes only the right margin of the annual subscription element inside a row; this rule
    /// leaves the other margins alone.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .row .annualpro-subsc"), Zebble.Services.CssBody(@"margin-right: 0;")] internal class SubscribeBodyScrollerWrapperBodyRowAnnualproSubscCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Starts by finding the nearest ancestor with the CSS class row, then climbs to Body,
        /// BodyScrollerWrapper and Subscribe in turn, for four ancestor searches in all.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByCssClass(view, "row"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// Only Margin.Right is written, so a right margin set earlier on the same view is replaced
        /// with 0 when this Apply runs.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Margin.Right = 0; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Notice box in the body: a rounded, padded, centred block with light text on a coloured
    /// background, 95% wide and offset 10px from the left.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .iran-notification"), Zebble.Services.CssBody(@"width: 95%; margin-left: 10px; margin-bottom: 20px; text-align: center; background: #394; color: #fff; padding: 20px; border-radius: 15px;")] internal class SubscribeBodyScrollerWrapperBodyIranNotificationCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The ancestor chain is the same as for .row, #PopularBadge and .terms, so matching here
        /// depends only on the Body, wrapper and Subscribe ancestors.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// 95.Percent() makes the width relative to the container; in a 400px-wide container it
        /// resolves to 380px. Padding(20) applies 20px to all four sides before the single margins
        /// are set.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Width = 95.Percent(); view.Css.Padding(20); view.Css.Margin.Left = 10; view.Css.Margin.Bottom = 20; view.Css.TextAlignment = Zebble.Alignment.Middle; view.Css.BackgroundColor = @"#394"; view.Css.TextColor = @"#fff"; view.Css.Border.Radius = 15; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Small fixed-width badge label that is 50px wide, with 11px text, 2px padding on every side
    /// and 3px rounded corners.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body #PopularBadge"), Zebble.Services.CssBody(@"border-radius: 3px; color: white; text-align: center; padding: 2px; width: 50px; font-size: 11px;")] internal class SubscribeBodyScrollerWrapperBodyPopularBadgeCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Matches through Body, BodyScrollerWrapper and Subscribe; this method does not check the
        /// PopularBadge id itself.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// The CSS keyword white maps to the Colors.White constant rather than to a hex string.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Width = 50; view.Css.Font.Size = (11); view.Css.Padding(2); view.Css.Border.Radius = 3; view.Css.TextColor = Zebble.Colors.White; view.Css.TextAlignment = Zebble.Alignment.Middle; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Plan card, with its colour taken from Domain.SolverioColors.SmokeWhite rather than a literal.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card"), Zebble.Services.CssBody(@"background-color: calc(""Domain.SolverioColors.SmokeWhite""); border-radius: 15px; padding-bottom: 5px; margin: 15px; margin-top: 0;")] internal class SubscribeBodyScrollerWrapperBodyCardCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same three-ancestor climb as the other #Body rules; the card class on the view itself is
        /// not tested here.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// Order matters here. Margin(15) first sets all four sides to 15, then Margin.Top = 0
        /// overrides the top, which gives a margin of 0 on top and 15 on the other three sides.
        /// Swapping the two statements would leave the top at 15.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Padding.Bottom = 5; view.Css.Margin(15); view.Css.Margin.Top = 0; view.Css.BackgroundColor = Domain.SolverioColors.SmokeWhite; view.Css.Border.Radius = 15; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Plan title inside a card: 28px centred text with 25px of padding above and 10px below, 35px
    /// of vertical padding in total.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card .cardtitle"), Zebble.Services.CssBody(@"padding-top: 25px; padding-bottom: 10px; color: #121212; text-align: center; font-size: 28px;")] internal class SubscribeBodyScrollerWrapperBodyCardCardtitleCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Adds a step before the #Body chain: the nearest ancestor with class card must exist, and
        /// Body is then searched for above that card rather than above the title.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByCssClass(view, "card"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Font.Size = (28); view.Css.Padding.Top = 25; view.Css.Padding.Bottom = 10; view.Css.TextColor = @"#121212"; view.Css.TextAlignment = Zebble.Alignment.Middle; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Duration line in a card: 16px text in the page accent colour, with a 5px gap above.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card .duration"), Zebble.Services.CssBody(@"text-align: center; font-size: 16px; margin-top: 5px; color: #52becc;")] internal class SubscribeBodyScrollerWrapperBodyCardDurationCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same four-step chain as the card title rule: card, Body, BodyScrollerWrapper, Subscribe.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByCssClass(view, "card"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Font.Size = (16); view.Css.Margin.Top = 5; view.Css.TextAlignment = Zebble.Alignment.Middle; view.Css.TextColor = @"#52becc"; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Card description text: 18px, centred, in the accent colour with a 5px top margin. It differs
    /// from .duration only in font size.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card .card-desc"), Zebble.Services.CssBody(@"margin-top: 5px; color: #52becc; text-align: center; font-size: 18px;")] internal class SubscribeBodyScrollerWrapperBodyCardCardDescCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByCssClass(view, "card"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Font.Size = (18); view.Css.Margin.Top = 5; view.Css.TextColor = @"#52becc"; view.Css.TextAlignment = Zebble.Alignment.Middle; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Smaller 13px description with a 3px top margin. No colour is set, so this rule leaves the
    /// text colour as it was.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card .card-desc-black"), Zebble.Services.CssBody(@"margin-top: 3px; text-align: center; font-size: 13px;")] internal class SubscribeBodyScrollerWrapperBodyCardCardDescBlackCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByCssClass(view, "card"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Font.Size = (13); view.Css.Margin.Top = 3; view.Css.TextAlignment = Zebble.Alignment.Middle; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// A BenefitCarousel inside a card gets a 5px top margin.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card BenefitCarousel"), Zebble.Services.CssBody(@"margin-top: 5px;")] internal class SubscribeBodyScrollerWrapperBodyCardBenefitCarouselCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByCssClass(view, "card"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// The cast to BenefitCarousel throws InvalidCastException for any other view type, so this
        /// rule may only be applied to BenefitCarousel views.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) { var view = (Zebble.View)(global::UI.Modules.BenefitCarousel)untypedView; view.Css.Margin.Top = 5; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Subscription button inside a card: accent background, a 15px margin on every side and a 10px
    /// corner radius.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card SubscriptionButton"), Zebble.Services.CssBody(@"background-color: #52becc; margin: 15px; border-radius: 10px;")] internal class SubscribeBodyScrollerWrapperBodyCardSubscriptionButtonCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByCssClass(view, "card"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// Same cast precondition as above, here for SubscriptionButton; Apply sets only the
        /// margin, background colour and border radius.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) { var view = (Zebble.View)(global::UI.Modules.SubscriptionButton)untypedView; view.Css.Margin(15); view.Css.BackgroundColor = @"#52becc"; view.Css.Border.Radius = 10; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Every TextView inside a card's SubscriptionButton gets white, centred text.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card SubscriptionButton TextView"), Zebble.Services.CssBody(@"color: white; text-align: center;")] internal class SubscribeBodyScrollerWrapperBodyCardSubscriptionButtonTextViewCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Climbs five levels: the nearest SubscriptionButton, then a card above it, then Body,
        /// BodyScrollerWrapper and Subscribe. Each search starts from the last ancestor found, so a
        /// card that sits inside the button, rather than above it, does not satisfy the chain.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.SubscriptionButton>(view); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByCssClass(view, "card"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        /// <summary>
        /// TextView cast: any view that is not a TextView throws before any property is set.
        /// </summary>
        public override System.Threading.Tasks.Task Apply(Zebble.View untypedView) { var view = (Zebble.View)(Zebble.TextView)untypedView; view.Css.TextColor = Zebble.Colors.White; view.Css.TextAlignment = Zebble.Alignment.Middle; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Price line in the button: 16px text with 10px of padding above and 5px below.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card SubscriptionButton #Price"), Zebble.Services.CssBody(@"font-size: 16px; padding-top: 10px; padding-bottom: 5px;")] internal class SubscribeBodyScrollerWrapperBodyCardSubscriptionButtonPriceCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Same five-step chain as the TextView rule; this method does not test the Price id.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.SubscriptionButton>(view); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByCssClass(view, "card"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Font.Size = (16); view.Css.Padding.Top = 10; view.Css.Padding.Bottom = 5; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Promo line: 13px text with 8px of bottom padding; this rule sets no top padding.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card SubscriptionButton #Promo"), Zebble.Services.CssBody(@"font-size: 13px; padding-bottom: 8px;")] internal class SubscribeBodyScrollerWrapperBodyCardSubscriptionButtonPromoCssRule : Zebble.Services.CssRule
    {
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.SubscriptionButton>(view); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByCssClass(view, "card"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Font.Size = (13); view.Css.Padding.Bottom = 8; return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// The Select element in the button gets 10px of padding on all four sides through Padding(10).
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .card SubscriptionButton #Select"), Zebble.Services.CssBody(@"padding: 10px;")] internal class SubscribeBodyScrollerWrapperBodyCardSubscriptionButtonSelectCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// The ancestor chain is identical for #Price, #Promo and #Select, so these three rules
        /// differ only in the styles they apply.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentByType<global::UI.Modules.SubscriptionButton>(view); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByCssClass(view, "card"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Padding(10); return System.Threading.Tasks.Task.CompletedTask; }
    }

    /// <summary>
    /// Terms block in the body: the two-value shorthand margin: 15px 15px gives 15px on every side.
    /// </summary>
    [System.EscapeGCop("Auto-generated"), Zebble.Services.CssSelector(@"Styles\Common.css", @"Subscribe #BodyScrollerWrapper #Body .terms"), Zebble.Services.CssBody(@"margin: 15px 15px;")] internal class SubscribeBodyScrollerWrapperBodyTermsCssRule : Zebble.Services.CssRule
    {
        /// <summary>
        /// Three-step climb: Body, then BodyScrollerWrapper, then Subscribe; any missing ancestor
        /// returns false.
        /// </summary>
        public override bool Matches(Zebble.View view) { view = Zebble.Services.CssEngine.FindParentById(view, "Body"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentById(view, "BodyScrollerWrapper"); if (view == null) { return false; } view = Zebble.Services.CssEngine.FindParentByType<global::UI.Pages.Subscribe>(view); if (view == null) { return false; } return true; }
        public override System.Threading.Tasks.Task Apply(Zebble.View view) { view.Css.Margin(null, 15, 15); return System.Threading.Tasks.Task.CompletedTask; }
    }
}
