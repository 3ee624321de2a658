namespace UI.Modules;

using Domain;
using Zebble.Plugin;

/// <summary>
/// The slide shown for the finished pseudo slide at the end of the words carousel.
/// </summary>
class FinishedSlide : RecyclerCarouselSlide<Learning> { }
