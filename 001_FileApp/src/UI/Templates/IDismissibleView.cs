using SolveRio;
using Domain;
using Zebble;
using Olive;
using SolveRio.WebServices.Client.Controllers.Social;
using UI.Pages;

namespace UI.Templates
{
    /// <summary>
    /// Lets a view report whether it can currently be dismissed.
    /// </summary>
    interface IDismissibleView
    {
        bool CanBeDismissed { get; }
    }
}
