/*
 * Rewrites a block of explanatory text about a given Word into terser wording and readable
 * paragraphs. Shorten runs a fixed chain of string replacements. It unquotes the word, inserts
 * blank-line breaks before known sentence openers and numbered items, strips filler introductions
 * and wordy phrasings, then passes the text to BreakLongParagraphs. That method splits each line
 * longer than ShortParagraph at sentence boundaries, and the pieces are joined with blank lines.
 * No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Olive;

namespace Domain
{
    public static class Analysis
    {
        /// <summary>
        /// Paragraphs under ShortParagraph characters are left whole. A longer one is cut once
        /// enough sentences reach ShortParagraph, unless the cut piece plus the remainder would
        /// stay under MaxParagraph.
        /// </summary>
        const int ShortParagraph = 120, MaxParagraph = 180;

        /// <summary>
        /// Sentence openers that start a new paragraph when they follow a period. They are matched
        /// with a trailing space, so each must be written exactly as it appears mid-text.
        /// </summary>
        static readonly string[] ParagraphSeparators = {
            "Additionally,", "It is often", "Overall,", "Similarly,", "In some cases,",
            "It is mainly used", "It is generally used", "If you are", "Essentially,", "In essence,",
            "You might hear", "It is usually", "However,", "The word can", "We also use",
            "It may be", " It may also be", "Ultimately,", "In practical terms,",
            "It is typically", "It doesn't necessarily", "It is best to", "You can use",
            "It is used", "Other than", "Apart from", "In other words,", "It's a",
            "We might", "In general,", "It's generally", "It is important", "It's important",
            "You can also", "It is not", "It can",  "In everyday conversation,", "This word",
            "In addition to", "Nowadays,"
        };

        /// <summary>
        /// Openers built per key term through FormatWith, so {0} becomes each of the four case and
        /// plural forms of the word.
        /// </summary>
        static readonly string[] DynamicParagraphSeparators = {"The word {0}", "The word {0}", "{0} is often", "{0} can", "A {0}", "{0} describes" };

        public static string Shorten(string result, Word word)
        {
            result = result.Remove(", on the other hand,");
            // The word in four forms (as given, proper-cased, plural and proper-cased plural), so
            // every cleanup below applies to each form.
            var keyTerms = new[] { word.Text, word.Text.ToProperCase(), word.Text.ToPlural(), word.Text.ToPlural().ToProperCase() };

            foreach (var term in keyTerms)
            {
                var stripQuotesFromKeyTerm = new[]
                {
                    $"\"{term}\"",
                    $"'{term}'",
                    $"‘{term}’",
                    $"“{term}”"
                };

                // Drops quotes around a key term, so "run" becomes run; straight and curly, single
                // and double quotes are all handled.
                foreach (var stripped in stripQuotesFromKeyTerm)
                    result = result.Replace(stripped, term);

                var stripUnnecessaryCommas = new[]
                {
                    $"'{term},'",
                    $"\"{term},\"",
                    $"‘{term},’",
                    $"“{term},”"
                };

                // Moves a comma out of the closing quote, so 'run,' becomes run, with the comma
                // after the bare term.
                foreach (var stripped in stripUnnecessaryCommas)
                    result = result.Replace(stripped, term + ',');
            }

            // Only the form as given is rewritten here: with word run, 'The word run' becomes
            // 'Run', while proper-cased or plural forms after 'The word' are left for the
            // separator pass.
            result = result.Replace("The word " + word.Text, word.Text.ToProperCase());
            result = result.Replace(word.Text.ToProperCase() + " is a word used", word.Text.ToProperCase() + " is used");

            // Every dynamic pattern for every key term, followed by the fixed list.
            var paraSeparators = keyTerms
                .SelectMany(f => DynamicParagraphSeparators.Select(v => v.FormatWith(f)))
                .Concat(ParagraphSeparators)
                .ToArray();

            // Break the paragraphs
            var breaksAfterDot = paraSeparators.Select(x => ". " + x + " ");
            // With 'It is big. However, it is small', the match '. However, ' becomes
            // '.\n\nHowever, ' because Substring(2) drops the period and the space.
            foreach (var item in breaksAfterDot)
                result = result.Replace(item, ".\n\n" + item.Substring(2));

            var breaksJustAfterDot = paraSeparators.Select(x => "." + x + " ");
            // Handles a missing space after the period: 'big.However, ' becomes 'big.\n\nHowever,
            // '.
            foreach (var item in breaksJustAfterDot)
                result = result.Replace(item, ".\n\n" + item.Substring(1));

            var breaksAfterSpeach = paraSeparators.Select(x => ".\" " + x + " ");
            // Handles a sentence ending in a closing double quote, keeping the period and quote
            // before the break.
            foreach (var item in breaksAfterSpeach)
                result = result.Replace(item, ".\"\n\n" + item.Substring(2));

            // Numbered items get their own paragraphs only when 1., 2. and 3. all appear, so a
            // lone '1.' in prose is left alone.
            var hasSeq = result.ContainsAll(new[] { "1.", "2.", "3." });
            if (hasSeq)
                foreach (var i in Enumerable.Range(1, 10))
                {
                    // For each i from 1 to 10, inserts a blank line before 'i.' when no digit or
                    // period precedes it and no digit follows. So 'steps: 1. Mix 2. Bake' becomes
                    // 'steps: \n\n1. Mix \n\n2. Bake', while 1.5 and 11. are not matched for i =
                    // 1.
                    result = Regex.Replace(result, $@"(?<![\d.]){i}\.(?!\d)", "\n\n" + i + ".");
                }

            // Remove commonly used redundant "inroductions" of the resposes to well phrased questions.
            var redundantSummaryStarters = new[] {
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
                    "Therefore, ",
                    "Know that ",
                    "Understand that ",
        };

            var redundantStarters = new[] { "a", "an", "to", "if", "the", "you", word.Text };
            // A filler opener is removed only when one of these short words or the word itself
            // follows it, and that following word is capitalised: 'In summary, the cat' becomes
            // 'The cat'.
            foreach (var summaryStarter in redundantSummaryStarters)
                foreach (var starter in redundantStarters)
                {
                    result = result.Replace(summaryStarter + starter + " ", starter.ToProperCase() + " ");
                }

            var removePhrases = new[] { " is a term that ", " is a word that ", " is a verb that ", " is a noun that ", " is an adjective that " };
            foreach (var removePhrase in removePhrases)
                result = result.Replace(removePhrase, " ");

            result = result.Replace("You can use this word ", "Use it ");
            result = result.Replace("Used to describe ", "It describes ");
            result = result.Replace("When used, it ", "It ");

            result = result.Replace(" is an adverb that ", " ");

            var replaceMap = new[]
            {
                (" is used to describe ", " describes "),
                (" is a word used to describe ", " describes "),
                (" is usually used to describe ", " usually describes "),
                (" is also used to describe ", " also describes "),
                (" can be used to describe ", " can describe "),
                (" can also be used to describe ", " can also describe ")
            };

            foreach (var (phrase, replacement) in replaceMap)
                result = result.Replace(phrase, replacement);

            result =
                result.Replace("As an AI language model,", "As your assistant,");

            var startPhrases = new[] { "This", "The", "Using this" };
            var describerPhrases = new[] { "phrase", "word", "verb", "idiom" };
            var medPhrase = new[] { "", " often", " usually", " sometimes" };
            var redundancies = new[] { "can", "implies", "means", "is", "describes", "indicates", "refers", "reflects", "suggests", "shows", "specifies" };
            // Tries all 4 × 3 × 4 × 11 = 528 combinations, so 'This word often means ' becomes 'It
            // means ' and 'Using this verb can ' becomes 'It can '.
            foreach (var describer in describerPhrases)
                foreach (var startPhrase in startPhrases)
                    foreach (var med in medPhrase)
                        foreach (var redundancy in redundancies)
                        {
                            result = result.Replace($"{startPhrase} {describer}{med} {redundancy} ", $"It {redundancy} ");
                        }

            // Joins the paragraphs from BreakLongParagraphs with a blank line between each.
            return BreakLongParagraphs(result).ToString("\n\n");
        }

        /// <summary>
        /// Yields each trimmed line of the text, splitting long ones on '. '. Example: a line of
        /// three sentences of about 70, 70 and 60 characters takes two sentences into current,
        /// giving about 144 characters, past ShortParagraph. Current plus the 60-character rest
        /// exceeds MaxParagraph, so current is yielded and the rest is processed again; it comes
        /// back whole because it is under ShortParagraph.
        /// </summary>
        static IEnumerable<string> BreakLongParagraphs(string full)
        {
            foreach (var para in full.ToLines().Trim())
            {
                if (para.Length < ShortParagraph)
                {
                    yield return para;
                    continue;
                }

                var sentences = para.Split(". ").ToList();

                // A long line with no '. ' cannot be split and is returned whole.
                if (sentences.IsSingle())
                {
                    yield return para;
                    continue;
                }

                var current = "";
                // Takes whole sentences until current reaches ShortParagraph, giving each its
                // period back and a trailing space.
                while (current.Length < ShortParagraph && sentences.Any())
                {
                    current += sentences[0].EnsureEndsWith(".") + " ";
                    sentences.RemoveAt(0);
                }

                // The remaining sentences re-joined with '. '; KeepReplacing collapses a doubled
                // period before a newline.
                var rest = sentences.ToString(". ").Trim().KeepReplacing("..\n", ".\n");
                // When the remainder can stay attached and the total is still under MaxParagraph,
                // the line is kept together, which avoids a short trailing paragraph.
                if (rest.Length + current.Length < MaxParagraph)
                    yield return (current + rest).Trim();
                else
                {
                    yield return current.Trim();

                    // The recursion ends because each call removes at least one sentence from the
                    // front.
                    foreach (var r in BreakLongParagraphs(rest))
                        yield return r;
                }
            }
        }
    }
}
