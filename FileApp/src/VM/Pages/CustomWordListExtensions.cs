/*
 * Checks whether a custom word list's sense dictionary has the given sense id as a key.
 */
namespace VM.Pages
{
    public static class CustomWordListExtensions
    {
        public static bool ContainsSenseId(this Domain.CustomWordList list, string senseId)
            => list.WordsSense.ContainsKey(senseId);
    }
}
