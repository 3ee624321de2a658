/*
 * Two video kinds, TV show and movie; TVShow is the default zero value.
 */
namespace Domain
{
    public enum VideoTypes
    {        
        TVShow,
        Movie
    }
}
