// Stand-in for Zebble's template markers: a view (page, pop-up or list item) declares the view model it shows.
namespace Zebble
{
    /// <summary>A view that is the template of a view model.</summary>
    public interface ITemplate { }

    /// <summary>A view that shows a view model of type TViewModel (ViewModel.Go/Forward/ShowPopUp build it through Templates).</summary>
    public interface ITemplate<TViewModel> : ITemplate { }
}

namespace Zebble
{
    /// <summary>Marks a page template whose view models are shown as pop-ups.</summary>
    [System.AttributeUsage(System.AttributeTargets.Class, Inherited = true)]
    public sealed class PopupPageAttribute : System.Attribute { }

    /// <summary>A page shown as a pop-up that gives a result of type TResult.</summary>
    public interface IPopupWithResult<TResult>
    {
        System.Threading.Tasks.TaskCompletionSource<TResult> ResultTask { get; }
    }
}
