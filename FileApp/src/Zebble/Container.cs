/*
 * Names a Zebble-namespace Container that adds nothing to UI.Middle.
 */
namespace Zebble
{
    public class Container : UI.Middle
    {
    }
}
