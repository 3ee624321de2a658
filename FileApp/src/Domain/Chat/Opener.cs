/*
 * Base for conversation openers. GetExample builds the example text, and GetIntros and GetOutros
 * supply optional lines before and after it. WordConversation picks among them at random.
 */
using Olive;

namespace Domain.Chat
{
    class Opener
    {
        readonly string[] Options;

        /// <summary>
        /// InitializeOptions is a virtual call from the constructor, so overrides run before any
        /// subclass constructor body. The ones shown use only literals.
        /// </summary>
        public Opener() => Options = InitializeOptions();

        protected virtual string[] InitializeOptions() => new string[0];

        public virtual string[] GetIntros() => new string[0];

        public virtual string[] GetOutros() => new string[0];

        /// <summary>
        /// Picks a random template and replaces every {0} with the word's text.
        /// </summary>
        public virtual string GetExample(Word word) => Options.PickRandom().Replace("{0}", word.ToString());
    }
}
