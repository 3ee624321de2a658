namespace VM.Pages
{
    using System.Linq;
    using Domain;
    using Olive;

    partial class WritingFeedback
    {
        /// <summary>
        /// The tip at CurrentIndex, or null while there is none; it follows both the index and the
        /// fetched tips.
        /// </summary>
        Bindable<WritingFeedbackModel.Item> CurrentItem => CurrentIndex.Get(x => Items.ElementAtOrDefault(x)).RefreshOn(Items);
    }
}
