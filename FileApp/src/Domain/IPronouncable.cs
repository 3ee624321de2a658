/*
 * Requires implementers to return the text to be pronounced for them.
 */
namespace Domain
{
    interface IPronouncable
    {
        string GetPronounceText();
    }
}
