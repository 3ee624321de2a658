/*
 * Builds a quiz question from a Word, using the word's primary meaning as the definition. Choices
 * are the given wrong answers plus the word, in random order. Status compares the user's choice
 * with every form of the word, and GetLetters builds an uppercase letter pool from the word's
 * letters, look-alike letters and vowels.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    public class GameQuestion
    {
        public Word Answer;
        public ParameterisedString Definition { get; set; }
        public string[] Choices { get; private set; }
        public string UserChoice { get; set; }

        public override string ToString() => Answer.ToString();

        public UserAnswerStatus Status
        {
            get
            {
                if (UserChoice.LacksValue()) return UserAnswerStatus.None;
                // A choice matching any entry in AllForms counts as correct, not just the base
                // text; an empty choice means unanswered.
                return Answer.AllForms.Contains(UserChoice, false) ? UserAnswerStatus.Correct : UserAnswerStatus.Wrong;
            }
        }

        public int Score { get; set; } = 10;

        public GameQuestion(Word word)
        {
            Answer = word;
            Definition = new ParameterisedString(word.PrimaryMeaning);
        }

        public Task<byte[]> DownloadImage() => Device.Network.FromCacheOrDownload(Answer.ImageUrl.AsUri());

        public char[] GetLetters()
        {
            // Example: "cab" gives c, a, b; c brings k, s, g, q and b brings p. After repeats are
            // dropped and the vowels are added, the pool is K S G Q C A P B O E I U Y.
            var result = Answer.Text.ToLower()
                .Distinct()
                .SelectMany(v => GetSimilar(v).Concat(v))
                .Distinct()
                .Union("aoeiuy")
                .Select(v => v.ToUpper())
                .ToArray();

            return result;
        }

        Char[] GetSimilar(char c)
        {
            switch (c)
            {
                case 'b': return Similar('p');
                case 'c': return Similar('k', 's', 'g', 'q');
                case 'd': return Similar('t');
                case 'f': return Similar('v', 'p');
                case 'g': return Similar('j', 'k', 'c', 'q');
                case 'j': return Similar('g', 'c');
                case 'k': return Similar('g', 'c', 'q');
                case 'm': return Similar('n');
                case 'n': return Similar('m');
                case 'p': return Similar('b', 'f');
                case 'q': return Similar('c', 'k', 'g');
                case 's': return Similar('c', 'z');
                case 't': return Similar('d');
                case 'v': return Similar('w', 'f');
                case 'w': return Similar('v');
                case 'x': return Similar('k', 's', 'c', 'z');
                case 'z': return Similar('s', 'x');
                default: return new char[0];
            }
        }

        Char[] Similar(params Char[] cc) => cc;

        public void InitializeChoices(string[] wrongChoices)
        {
            // The answer is appended to the wrong choices before shuffling, so its position varies
            // from question to question.
            Choices = wrongChoices.Concat(Answer.ToString()).ToArray().Randomize().ToArray();
        }
    }
}
