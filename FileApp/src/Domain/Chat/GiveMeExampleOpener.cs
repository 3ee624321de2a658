/*
 * Supplies request templates asking for the word in a sentence. The base Opener fills {0}, so this
 * opener always yields text and WordConversation's selection loop can end on it.
 */
using Olive;
using System.Linq;

namespace Domain.Chat
{
    class GiveMeExampleOpener : Opener
    {
        /// <summary>
        /// Unlike ExplainApplicationOpener, {0} is not quoted here, so the word appears bare. Each
        /// trimmed line is one template.
        /// </summary>
        protected override string[] InitializeOptions() => "Can you give me an example of how {0} can be used in a sentence?\nHow might {0} be used in a sentence? Can you give me an example?\nCan you provide a sample sentence using {0}?\nCan you give me an example of {0} in a sentence?\nCould you demonstrate how {0} is used in a sentence?\nCan you give me a sentence that includes {0}?\nCan you provide me with a sentence that utilizes {0}?\nCan you give me an example of using {0} in a sentence?\nCan you provide a sentence where {0} is used?\nHow do you use {0} in a sentence? Can you give me an example?\nCould you give me a sentence that includes {0}?\nCan you provide an example of a sentence that includes {0}?\nCould you provide me with an example of {0} used in a sentence?\nCan you give me an example of how to use {0} in a sentence?\nCan you provide me with a sentence using {0}?\nCan you provide an example of {0} used in a sentence?"
            .ToLines().Trim().ToArray();
    }
}
