/*
 * Lists four content kinds: news, video, music and quote items.
 */
namespace Domain
{
    public enum ContentType
    {
        News,
        Video,
        Music,
        Quote
    }
}
