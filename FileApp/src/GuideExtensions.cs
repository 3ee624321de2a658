using Zebble;
using Zebble.Mvvm;

static class GuideExtensions
{
    /// <summary>
    /// Queues a guide pointing at this view, unless the item names another target.
    /// </summary>
    public static void EnqueueGuide(this View view, VM.Components.Guide.Item item)
    {
        item.TargetView ??= view;
        ViewModel.The<VM.Components.Guide>().Enqueue(item);
    }
}
