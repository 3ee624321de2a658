/*
 * Rewrites generated explanation text about a word into shorter, easier paragraphs. It strips
 * quotes around the word, starts a new paragraph before stock sentence openers and numbered
 * points, drops filler introductions and wordy "is a ... that" phrasing, then breaks paragraphs
 * that are still long at sentence ends. Paragraph splitting runs before intro removal: openers
 * such as "Overall," appear in both lists, and if the intro were removed first the separator would
 * no longer match, so no break would be made.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Domain
{
    static class LexiAnalysis
    {
        static readonly string[] ParagraphSeparators = new string[] { "Additionally,", "It is often", "Overall,", "Similarly,", "In some cases,", "It is mainly used", "It is generally used", "If you are", "Essentially,", "In essence,", "You might hear", "It is usually", "However,", "The word can", "We also use", "It may be", " It may also be", "Ultimately,", "In practical terms,", "It is typically", "It doesn't necessarily", "It is best to", "You can use", "It is used", "Other than", "Apart from", "In other words,", "It's a", "We might", "In general,", "It's generally", "It is important", "It's important", "You can also", "It is not", "It can", "In everyday conversation,", "This word", "In addition to", "Nowadays," };
        static readonly string[] DynamicParagraphSeparators = new string[] { "The word {0}", "The word {0}", "{0} is often", "{0} can", "A {0}", "{0} describes" };
        /// <summary>
        /// Paragraphs shorter than ShortParagraph characters stay whole. A longer one is cut once
        /// its first part reaches ShortParagraph, unless both parts together stay under
        /// MaxParagraph.
        /// </summary>
        const int ShortParagraph = 120, MaxParagraph = 180;

        public static string Shorten(string result, Word word)
        {
            result = result.Remove(", on the other hand,");

            var lexical = word.Text;

            // The word in its own casing and in proper case, and its plural in both casings.
            var formsOfWord = new[] { lexical, lexical.ToProperCase(), lexical.ToPlural(), lexical.ToPlural().ToProperCase() };

            foreach (var form in formsOfWord)
            {
                foreach (var quote in new[] { "\"" + form + "\"", "'" + form + "'" })
                    result = result.Replace(quote, form);

                // Handles a comma inside the quotes, so 'word,' becomes word, followed by the
                // comma.
                foreach (var apostrophy in new[] { "'" + form + ",'", "\"" + form + ",\"" })
                    result = result.Replace(apostrophy, form + ",");
            }

            result = result.Replace("The word " + lexical, lexical.ToProperCase());
            result = result.Replace(lexical.ToProperCase() + " is a word used", lexical.ToProperCase() + " is used");

            // Each of the six dynamic patterns is filled with each of the four forms, giving 24
            // separators, which come before the fixed list.
            var allSeparators = formsOfWord.SelectMany(f => DynamicParagraphSeparators.Select(v => v.FormatWith(f))).Concat(ParagraphSeparators).ToArray();

            // Three passes cover a separator after ". ", after "." with no space, and after a
            // closing quote. Each keeps the period and quote and moves the separator into a new
            // paragraph, so "It is red. However, it" becomes "It is red.\n\nHowever, it".
            foreach (var separator in allSeparators.Select(x => ". " + x + " "))
                result = result.Replace(separator, ".\n\n" + separator.Substring(2));

            foreach (var separator in allSeparators.Select(x => "." + x + " "))
                result = result.Replace(separator, ".\n\n" + (separator.Substring(1)));

            foreach (var separator in allSeparators.Select(x => ".\" " + x + " "))
                result = result.Replace(separator, ".\"\n\n" + separator.Substring(2));

            // The text counts as a numbered list only when it holds "1.", "2." and "3.". Then each
            // number from 1 to 10 followed by a period gets a paragraph break before it, unless a
            // digit or period comes just before it or a digit just after. This leaves "3.5" and
            // "13." alone, while "10." still matches.
            if (result.ContainsAll(new[] { "1.", "2.", "3." }, true))
            {
                foreach (var number in Enumerable.Range(1, 10))
                    result = Regex.Replace(result, $@"(?<![\d.]){number}\.(?!\d)", $"\n\n{number}.");
            }

            foreach (var intro in new[] {
                "So, in summary, ",
                "So in summary, ",
                "So, to summarize, ",
                "So, to summarize: ",
                "To put it simply, ",
                "To sum it up: ",
                "On the other hand, ",
                "In summary, ",
                "In everyday conversation, ",
                "In simple terms, ",
                "In general, ",
                "In short, ",
                "Overall, ",
                "So, in a nutshell, ",
                "Basically, ",
                "So, ",
                "Therefore, "})
            {
                // An intro is dropped only before one of these words, which is then capitalised to
                // start the sentence. For example, "In short, the" becomes "The".
                foreach (var w in new[] { "a", "an", "to", "if", "the", "you", word.Text })
                {
                    result = result.Replace(intro + w + " ", w.ToProperCase() + " ");
                }
            }

            result = result.Replace(" is a term that ", " ");
            result = result.Replace(" is a word that ", " ");
            result = result.Replace(" is a verb that ", " ");
            result = result.Replace(" is a noun that ", " ");
            result = result.Replace(" is an adjective that ", " ");

            result = result.Replace("You can use this word ", "Use it ");

            result = result.Replace(" is an adverb that ", " ");
            result = result.Replace(" is used to describe ", " describes ");
            result = result.Replace(" is a word used to describe ", " describes ");
            result = result.Replace(" is usually used to describe ", " usually describes ");
            result = result.Replace(" is also used to describe ", " also describes ");
            result = result.Replace(" can be used to describe ", " can describe ");
            result = result.Replace(" can also be used to describe ", " can also describe ");

            result = result.Replace("As an AI language model,", "As your assistant,");

            // The text is split into lines, long lines are broken up, and the pieces are rejoined
            // with a blank line between each.
            return BreakLongParagraphs(result).ToString("\n\n");
        }

        /// <summary>
        /// Works recursively. The first chunk takes whole sentences until it reaches ShortParagraph
        /// characters, and the remainder is either appended back, if the total stays under
        /// MaxParagraph, or broken again by this method. A 400-character paragraph of four
        /// 100-character sentences yields chunks of two, one and one sentences.
        /// </summary>
        static IEnumerable<string> BreakLongParagraphs(string full)
        {
            foreach (var p in full.ToLines().Trim())
            {
                if (p.Length < ShortParagraph) { yield return p; continue; }

                var all = p.Split(". ").ToList();

                // There is no ". " to split at, so the paragraph is returned whole however long it
                // is.
                if (all.IsSingle()) { yield return p; continue; }

                var result = "";
                while (result.Length < ShortParagraph && all.Any())
                {
                    // The split removed the ". " separators, so each piece gets its period back.
                    // EnsureEndsWith keeps a piece that already ends in a period from getting a
                    // second one.
                    result = result + all[0].EnsureEndsWith(".") + " ";
                    all.RemoveAt(0);
                }

                var rest = all.ToString(". ").Trim().KeepReplacing("..\n", ".\n");
                if ((rest.Length + result.Length) < MaxParagraph)
                {
                    yield return (result + rest).Trim();
                    continue;
                }

                yield return result.Trim();

                foreach (var r in BreakLongParagraphs(rest))
                    yield return r;
            }
        }
    }
}
