/*
 * Declares content that can supply the text to be read aloud.
 */
namespace Domain
{
    public interface IPlayableContent
    {
        string GetAudioText();
    }
}
