/*
 * Shows a brief review card for one word. It resolves true when the user taps Show and false on
 * Close.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class DefinitionReviewPopUp : PopUpScreen<DefinitionReviewPopUp, bool>
    {
        public readonly Bindable<Word> Word = new();
        public readonly Bindable<WordSense> Sense = new();
        public Bindable<string> Title => Word.Get(x => x.ToString());
        /// <summary>
        /// Empty until the first sense has loaded.
        /// </summary>
        public Bindable<string> Type => Sense.Get(x => x?.Type ?? string.Empty);
        public Bindable<string> PhoneticAndRank => Word.Get(x => x.PhoneticAndRank());
        public Bindable<string> PrimaryMeaning => Word.Get(x => x.PrimaryMeaning.OrEmpty().Trim('.'));
        public Bindable<string> PrimaryTranslation => Word.Get(x => x.PrimaryTranslation());
        public Bindable<bool> IgnoreButtons = new();

        public static Task<bool> ShowPopUp(Word word, bool ignoreButtons = false)
        {
            // The word and the button flag are set before the content await. Sense is then filled
            // from the first sense in the word's content.
            return ShowPopUpWithResult(async x =>
            {
                x.Word.Set(word);
                x.IgnoreButtons.Set(ignoreButtons);
                x.Sense.Set(await word.Content().Get(c => c.Senses[0]));
            }, PageTransition.None);
        }

        public Task TapShow() => HidePopUpWithResult(true);
        public Task TapClose() => HidePopUpWithResult(false);
    }
}
