/*
 * Picks one of 15 numbered well-done animations at random each time File is read.
 */
using Olive;
using System.Linq;

internal class WellDoneLottie : Lottie
{
    public override string File => $"Review/Welldone/{Enumerable.Range(1, 15).PickRandom()}.json";
}
