using Olive;

namespace Domain
{
    partial class WordList
    {
        /// <summary>
        /// The list's image, where its icon is an image path or url (a bare icon name has none).
        /// </summary>
        public string IconUrl => IconName.OrEmpty().Contains("/") ? IconName : null;
    }

    public static class WordListExtensions
    {
        /// <summary>
        /// Replaces the list's words.
        /// </summary>
        public static void LoadWords(this WordList @this, IEnumerable<Word> words) => @this.Words = words.OrEmpty().ToArray();
    }
}
