/*
 * Centered 18-size title text, colored by whether the session is in dark mode.
 */
using Zebble;
using Domain;

namespace UI.Modules
{
    class CardTitle : Light
    {
        public CardTitle()
        {
            this.Font(size: 18).TextAlignment(Alignment.Center).TextColor(Session.IsDark ? SolveRioColors.Turquoise : SolveRioColors.Grape2.WithAlpha(150));
        }
    }
}
