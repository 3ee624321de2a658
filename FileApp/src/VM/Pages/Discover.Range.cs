namespace VM.Pages
{
    using System.Linq;
    using Domain;
    using Olive;

    partial class Discover
    {
        /// <summary>
        /// The knowledge range at SelectedRangeIndex, or null while there are no ranges.
        /// </summary>
        Bindable<KnowledgeRange> Range => SelectedRangeIndex.Get(x => Ranges.ElementAtOrDefault(x)).RefreshOn(Ranges);
    }
}
