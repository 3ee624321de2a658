/*
 * Specializes the secure loader so its key is always a Word, for loaders keyed by a word.
 */
namespace Domain
{
    internal abstract class BaseWordLoader<TOut, TData> : SecureLoader<TOut, TData, Word>
    {
        protected BaseWordLoader(Word key) : base(key) { }
    }
}
