/*
 * Supplies up to ten random words from a rank band set by the user's selected range. It also
 * derives an image URL for each word and a title from that band. The home page draws a fresh set
 * by calling GetRandomWords again each time it opens.
 */
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;
using SolveRio;

namespace VM.Pages
{
    public class DiscoverComponent : ViewModel
    {
        public readonly Bindable<Word[]> Words = new();
        public DiscoverComponent() => Words.Set(GetRandomWords());

        public Bindable<string[]> WordImages => Words.Get(x => x.Select(w => UrlDiscovery.GetImagesAIUrl(w.PrimarySenseId)).ToArray());

        /// <summary>
        /// Re-evaluated whenever Words changes, but the text comes from the session's raw range
        /// index; for example, index 2 gives "Range 200".
        /// </summary>
        public Bindable<string> Title => Words.Get(x => $"Range {UserSession.Current.SelectedRangeIndex * 100:N0}");

        public Task Tap() => SubjectExtensions.Launch(Subject.All());

        public Word[] GetRandomWords()
        {
            var maxRange = KnowledgeRange.MaxRange();

            // The index is first capped at MaxRange, and the band is three hundreds wide with both
            // ends excluded. For example, index 2 keeps ranks 201 to 499, because the rank must be
            // above 200 and below 500.
            return Domain.Words.AllWords()
            .Where(x => x.Rank > UserSession.Current.SelectedRangeIndex.LimitMax(maxRange) * 100 && x.Rank < (UserSession.Current.SelectedRangeIndex.LimitMax(maxRange) + 3) * 100)
            .PickRandomUpTo(10).ToArray();
        }
    }
}
