/*
 * Blanks out one word of a sentence for fill-in questions: Hide must run first, after which
 * ToString returns the blanked text and GetReplacedWord the hidden form.
 */
using System;
using System.Linq;

namespace Domain
{
    public class ParameterisedString
    {
        private string OriginalString;
        private string Replaced;
        private string HiddenString;

        public ParameterisedString(string original) => OriginalString = original;

        public void Hide(string[] wordForms)
        {
            // Newlines become spaces, so the blanked text is a single line.
            var input = OriginalString.Replace("\n", " ");
            // Only whole-word matches count, and when several forms occur the longest is chosen;
            // no match leaves null and throws below.
            Replaced = wordForms.OrderByDescending(a => a.Length).FirstOrDefault(w => input.ContainsWholeWord(w));

            if (Replaced.LacksValue())
                throw new Exception("None of the removed words was found: " + wordForms.ToString(",") + " - in: " + input);

            HiddenString = input.ReplaceWholeWord(Replaced, "____");
        }

        public string GetReplacedWord()
        {
            if (Replaced.HasValue())
                return Replaced;
            else
            {
                throw new InvalidOperationException("You have to call hide before calling get replace");
            }
        }

        /// <summary>
        /// Before Hide, or after Hide has thrown, this returns the original text unchanged.
        /// </summary>
        public override string ToString() => HiddenString.Or(OriginalString);
    }
}
