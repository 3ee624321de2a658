/*
 * Corner ribbon badge made of a label image with text over it. Both are turned for the left
 * corner, and the badge is hidden for Essential holders while the text is still "Pro".
 */
using static Zebble.HorizontalOption;
using System;
using System.Threading.Tasks;
using Domain;

namespace Zebble
{
    public class ProBadge : Canvas
    {
        public enum ProBadgeAlign { Left, Right }

        public ProBadgeAlign Align { get; set; }

        public string Text = "Pro";

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            var banner = new ImageView() { Path = "/Images/Lable.png", CssClass = "corner-box" };

            var memberOnly = new TextView(Text) { CssClass = "memberonly" };

            // Align and Text are read only here, during initialization, so later changes do not
            // update the badge.
            if (Align == ProBadgeAlign.Left)
            {
                banner.Rotation(-90);
                memberOnly.Rotation(-45);
            }

            await Add(banner);
            await Add(memberOnly);

            if (Store.HasEssential() && Text == "Pro") this.Hide();
        }
    }
}
