/*
 * Word list backed by either a subject or a custom list. For subjects it starts with no words
 * until LoadWords is called.
 */
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
    public class SubjectWordList : WordList
    {
        public SubjectWordList(CustomWordList list) : base(list.Name, list.WordsSense.GetAllValues().ToArray())
        {
        }

        /// <summary>
        /// Passing null words gives an empty list through the WordList setter.
        /// </summary>
        public SubjectWordList(Subject subject) : base(subject.ToString(), null, subject.GetIconNameOrImage())
        {
            Reference = subject;
        }

        public void LoadWords(IEnumerable<Word> words)
        {
            Words = words.ToArray();
        }
    }
}
