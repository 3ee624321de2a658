/*
 * Two card placements, Center and Box; Center is the default zero value.
 */
namespace Domain
{
    public enum CardPosition
    {
        Center,
        Box
    } 
}
