/*
 * Internal draw kinds: None, the default zero value, or Arrow.
 */
namespace Zebble
{
    internal enum DrawTypes
    {
        None, Arrow
    }
}
