/*
 * Identifies the friends and nearby tabs on the account page.
 */
using Domain;
using Zebble;
using Olive;
using SolveRio;

namespace UI.Pages
{
    public enum MyAccountTabs
    {
        Friends = 1,
        Nearbys = 2
    }
}
