/*
 * Base for loaders keyed by a Word, which is passed to SecureLoader as the key.
 */
namespace Domain
{
    abstract class BaseWordLoader<TOut, TData> : SecureLoader<TOut, TData, Word>
    {
        protected BaseWordLoader(Word key) : base(key) { }
    }
}
