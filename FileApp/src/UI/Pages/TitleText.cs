/*
 * Centered, triple-extra-large bold title in the Text3 colour that starts fully transparent.
 */
using Domain;
using Zebble;

namespace UI.Pages
{
    class TitleText : Bold
    {
        public TitleText() : base(null)
        {
            this.Xxxl().Opacity(0).TextColor(SolveRioColors.Text3).TextAlignment(Alignment.Centre);
        }
    }
}
