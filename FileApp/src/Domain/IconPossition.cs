/*
 * Four icon sides: left, right, top and bottom; Left is the default zero value.
 */
namespace Domain
{
    public enum IconPossition { Left, Right, Top, Bottom }
}
