/*
 * Keeps only words whose text is in the shared list of words with images.
 */
using System;
using System.Linq;
using Zebble;

namespace Domain
{
    public class GameSpellItQuestionDatabase : ImageQuestionDatabase<GameQuestion>
    {
        protected override bool IsUsable(Word word) => GetWordsWithImage().Contains(word.Text);
    }
}
