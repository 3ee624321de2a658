/*
 * A word sense that carries a translation as its definition. It has no pronunciation, domain or
 * examples, and it hides the translation link in its template.
 */
using Olive;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static System.Environment;

namespace Domain
{
    public class TranslationWordSense : WordSense
    {
        public override string GetPronounceText() => null;

        public TranslationWordSense(Word word, string translation)
        {
            Word = word;
            Definition = translation;
            Type = "Translation";
            Domain = Examples = "";
        }

        /// <summary>
        /// OnlyWhen(false) blanks the link text and Unless(false) keeps "hidden", so the
        /// translation slot is left empty and hidden.
        /// </summary>
        protected override string InjectTranslation(string template)
        {
            return template.Replace("#TRANSLATION#", "Link to definitions...".OnlyWhen(false))
                           .Replace("#TRANSLATION-CLASS#", "hidden".Unless(false));
        }
    }
}
