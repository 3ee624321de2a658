/*
 * Presents a random saying stored for the word behind an optional intro, then asks the learner to
 * judge it or find an exception.
 */
using Olive;
using System.Linq;

namespace Domain.Chat
{
    class WiseOpener : Opener
    {
        public override string GetExample(Word word) => WordContent.LoadedOrEmpty(word).Wisdom.PickRandom();

        public override string[] GetIntros()
        {
            // Two empty entries mean 2 of the 12 picks show the saying with no intro.
            return new[] { "They say:", "It is said that:", "It has been said:", "", "Some people believe:", "Consider this:", "", "If I say:", "Imagine someone said:", "Imagine if you heard:", "If you heard:", "If I told you:" };
        }

        public override string[] GetOutros()
        {
            // Each trimmed line is one outro.
            return "What's your view?\nWhat's your opinion?\nWhat's your take on this?\nWhat are your thoughts about this?\nWhat do you make of this?\nWhat's your perspective?\nWhat do you think about this?\nCan you come up with a case where this holds true?\nCould you give an example showing this is true?\nDo you have an idea of a scenario where this is not valid?\nCan you name a situation where this is true?\nCan you name a situation where this is not true?\nAre you able to think of a case of this being correct?\nIs there an example that shows this is true?\nCan you think of an exception?\nIs there an exception to this?\nWhat is an exception to this?".ToLines().Trim().ToArray();
        }
    }
}
