/*
 * Centered, extra-large bold title text, coloured Grape4, or Turquoise in dark mode.
 */
using Domain;
using Olive;
using Zebble;

namespace UI.Pages
{
    class CardTitle : Bold
    {
        public CardTitle() : base(null)
        {
            this.Xl().TextAlignment(Alignment.Centre).TextColor(SolveRioColors.Grape4.OrIfDark(SolveRioColors.Turquoise));
        }
    }
}
