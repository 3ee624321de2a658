/*
 * Positions a ProBadge inside any .pro-container ancestor and styles its corner box and
 * member-only label. The badge is a 70-pixel square placed absolutely, 7 pixels up and left of its
 * container's origin, and its two inner parts are then placed absolutely within it. The rules for
 * the inner parts need a ProBadge ancestor with a pro-container ancestor above it.
 */
using Zebble;
using Zebble.Services;
using System.Threading.Tasks;

namespace File_App.UI.Styles.Common
{
    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @".pro-container ProBadge")]
    [CssBody(body: "position: absolute; height: 70px; width: 70px; top: -7px; left: -7px;")]
    class ProContainerProBadgeCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // Only an ancestor carrying the pro-container class is required, and it can be any
            // number of levels up.
            view = CssEngine.FindParentByCssClass(view, "pro-container");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View untypedView)
        {
            // The cast requires a ProBadge, so any other view accepted by Matches throws
            // InvalidCastException.
            var view = (Zebble.ProBadge)untypedView;

            view.Css.Height = 70f;
            view.Css.Width = 70f;
            view.Css.Absolute = true;
            // CSS top maps to Y and left maps to X, so -7 moves the badge 7 pixels up and 7 pixels
            // to the left.
            view.Css.Y = -7f;
            view.Css.X = -7f;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @".pro-container ProBadge .corner-box")]
    [CssBody(body: "position: absolute; width: 66px; height: 62px; left: 0; top: 0;")]
    class ProContainerProBadgeCornerBoxCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            // The pro-container search starts from the ProBadge found here, so the container must
            // enclose the badge.
            view = CssEngine.FindParentByType<Zebble.ProBadge>(view);
            if (view == null) return false;

            view = CssEngine.FindParentByCssClass(view, "pro-container");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Height = 62f;
            view.Css.Width = 66f;
            view.Css.Absolute = true;
            view.Css.X = 0f;
            view.Css.Y = 0f;

            return Task.CompletedTask;
        }
    }

    [EscapeGCop("Auto-generated")]
    [CssSelector(stylesheetPath: @"Styles\Common.css", cssSelector: @".pro-container ProBadge .memberonly")]
    [CssBody(body: "opacity: 0.94; text-align: center; color: white; font-size: 14pt; position: absolute; left: -9px; top: 19px;")]
    class ProContainerProBadgeMemberonlyCssRule : CssRule
    {
        public override bool Matches(Zebble.View view)
        {
            view = CssEngine.FindParentByType<Zebble.ProBadge>(view);
            if (view == null) return false;

            view = CssEngine.FindParentByCssClass(view, "pro-container");
            if (view == null) return false;

            return true;
        }

        public override Task Apply(Zebble.View view)
        {
            view.Css.Font.Size = 14f;
            view.Css.Opacity = 0.94f;
            view.Css.TextAlignment = Alignment.Middle;
            view.Css.TextColor = Colors.White;
            view.Css.Absolute = true;
            // Absolute left -9 and top 19 shift the label 9 pixels to the left and 19 pixels down.
            view.Css.X = -9f;
            view.Css.Y = 19f;

            return Task.CompletedTask;
        }
    }

}
