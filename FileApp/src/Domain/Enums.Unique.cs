/*
 * The kind of ad; Any is the zero value, so it is the default.
 */
namespace Domain
{
    enum AdNature
    {
        Any = 0,
        Photo = 1,
        Video = 2
    }
}
