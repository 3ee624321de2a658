/*
 * Filters usable words to those listed, one per line, in a bundled file of words with images.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zebble;

namespace Domain
{
    public class ImageQuestionDatabase<TImageGameQuestion> : GameQuestionDatabase
    {
        static HashSet<string> WordsWithImage;

        public HashSet<string> GetWordsWithImage()
        {
            // The file is read on first use and kept in a static set shared by all instances.
            if (WordsWithImage == null)
                WordsWithImage = new HashSet<string>(File.ReadAllLines(Device.IO.File("Games/wordupimage-v1.txt").FullName));
            return WordsWithImage;
        }

        protected override bool IsUsable(Word word) => GetWordsWithImage().Contains(word.Text);
    }
}
