/*
 * Makes a modal screen awaitable. Showing puts a new TaskCompletionSource on the destination and
 * awaits its task, and hiding completes that source with a result and clears it. Hiding always
 * works on the instance ViewModel.The returns, which is also the default target when showing. The
 * one-parameter form fixes the result type to bool.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

abstract class PopUpScreen<TDestination> : PopUpScreen<TDestination, bool>
    where TDestination : PopUpScreen<TDestination, bool>
{ }

abstract class PopUpScreen<TDestination, TResult> : ModalScreen
    where TDestination : PopUpScreen<TDestination, TResult>
{
    TaskCompletionSource<TResult> CompletionSource;

    protected bool IsPending => CompletionSource != null && !CompletionSource.Task.IsCompleted;

    protected static Task<TResult> ShowPopUpWithResult(PageTransition transition = PageTransition.FrostedGlass)
        => ShowPopUpWithResult(configure: null, transition);

    protected static Task<TResult> ShowPopUpWithResult(System.Action<TDestination> configure, PageTransition transition = PageTransition.FrostedGlass)
        => ShowPopUpWithResult(ViewModel.The<TDestination>(), configure, transition);

    protected static async Task<TResult> ShowPopUpWithResult(TDestination target, System.Action<TDestination> configure = null, PageTransition transition = PageTransition.FrostedGlass)
    {
        // A target that still holds a source triggers a hide first, which completes the source on
        // ViewModel.The's instance with the default result.
        if (target.CompletionSource != null)
            await HidePopUpWithResult();

        target.CompletionSource = new TaskCompletionSource<TResult>();
        await ViewModel.ShowPopUp(configure, transition);
        return await (target.CompletionSource?.Task).OrCompleted();
    }

    protected static async Task HidePopUpWithResult(TResult result = default)
    {
        await ViewModel.HidePopUp();
        var success = ViewModel.The<TDestination>();
        success.CompletionSource?.TrySetResult(result);
        success.CompletionSource = null;
    }
}
