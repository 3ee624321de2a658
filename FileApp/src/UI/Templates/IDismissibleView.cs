/*
 * Lets a view state whether it may currently be dismissed.
 */
using SolveRio;
using Domain;
using Zebble;
using Olive;
using UI.Pages;

namespace UI.Templates
{
    interface IDismissibleView
    {
        bool CanBeDismissed { get; }
    }
}
