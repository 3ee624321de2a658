namespace Domain
{
    partial class Word
    {
        /// <summary>
        /// Like SensesAndTranslation(skipIfPerWord); without the cache, the word's content is
        /// dropped from memory and disk first, so it is downloaded afresh.
        /// </summary>
        public Task<WordSense[]> SensesAndTranslation(bool useCache, bool skipIfPerWord = false)
        {
            if (!useCache)
            {
                RemoveFromCache();
                Content = null;
            }

            return SensesAndTranslation(skipIfPerWord);
        }
    }
}
