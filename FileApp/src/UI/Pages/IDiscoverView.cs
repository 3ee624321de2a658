/*
 * Contract for discover views that react to knowledge-map range changes.
 */
using Domain;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages;

interface IDiscoverView
{
    Task KnowledgeMapRangeChanged(bool fromSlide = false);
    Task<View> GetOrUpdateCurrentView();
}
