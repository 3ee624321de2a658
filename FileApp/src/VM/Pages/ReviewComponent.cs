using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using SolveRio;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// Home's review card: how many words are due for review, with pictures of the first four.
    /// </summary>
    class ReviewComponent : ViewModel
    {
        public readonly Bindable<int> Due = new();
        public readonly Bindable<string[]> WordsImages = new(new string[0]);
        /// <summary>
        /// Shows a tick instead of a zero so an empty review queue reads as done.
        /// </summary>
        public Bindable<string> DueText => Due.Get(x => x == 0 ? "✓" : x.ToString());
        public Bindable<string> TotalCount => DueText;

        public void Load()
        {
            Due.Set(ReviewCards.Outstanding);
            WordsImages.Set(ReviewCards.Deck.Learnings.OrEmpty().Select(x => x.Word).ExceptNull().Take(4)
                .Select(x => UrlDiscovery.GetImagesAIUrl(x.PrimarySenseId)).ToArray());
        }

        public Task TapReview() => Forward<Challenge>();
    }
}
