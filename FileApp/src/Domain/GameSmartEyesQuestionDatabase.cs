/*
 * Accepts a game question word only when its text is among the words that have an image.
 */
using System.Linq;

namespace Domain
{
    public class GameSmartEyesQuestionDatabase : ImageQuestionDatabase<GameQuestion>
    {
        protected override bool IsUsable(Word word) => GetWordsWithImage().Contains(word.Text);
    }
}
