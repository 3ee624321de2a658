/*
 * Tracks what a user knows about each word by keeping it in the user's Known or Unknown
 * collection, or in neither, which counts as uncertain. Methods move a word between these states
 * and raise the static KnowledgeChanged event, which Changed also lets other domain code raise.
 * Unclutter folds learnt learnings back into Known.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Olive;

namespace Domain
{
    public class UserKnowledge
    {
        /// <summary>
        /// Static, so subscribers hear changes from every instance; Unclutter raises it with a null
        /// word.
        /// </summary>
        public static event Action<KnowledgeChangedReason, Word> KnowledgeChanged;

        private User ms;

        public UserKnowledge(User User)
        {
            ms = User;
        }

        WordCollection Known => ms.Known;
        WordCollection Unknown => ms.Unknown;

        LearningCollection Learnings => ms.Learnings;

        public bool IsUncertain(Learning learning) => learning != null && IsUncertain(learning.WordId);

        public bool IsUncertain(Word word) => word != null && IsUncertain(word.ID);

        public bool IsUncertain(int wordId) => Known.Lacks(wordId) && Unknown.Lacks(wordId);

        bool CertainlyIncludes(int wordId) => Known.Contains(wordId);

        public bool CertainlyIncludes(Word word) => CertainlyIncludes(word.ID);

        /// <summary>
        /// Explicit marks decide first, and an unmarked phrase counts as unknown. An unmarked word
        /// counts as known when its rank is below the level's ratio times 1000; a ratio of 0.3, for
        /// example, covers ranks under 300. With no language level the comparison is with null and
        /// gives false.
        /// </summary>
        public bool Includes(Word word)
        {
            if (Known.Contains(word.ID)) return true;
            if (Unknown.Contains(word.ID)) return false;
            if (word.Type == WordType.Phrase) return false;

            return word.Rank < ms.LanguageLevel?.Ratio * 1000;
        }
        public bool CertainlyIncludes(Learning learning) => CertainlyIncludes(learning.WordId);

        public bool Lacks(int wordId) => Unknown.Contains(wordId);

        public bool Lacks(Word word) => Lacks(word.ID);

        public bool Lacks(Learning learning) => Lacks(learning.WordId);

        public bool AddToLearn(Word word)
        {
            // Returns false only when the word is already in Unknown and not in Known; otherwise
            // it is moved to Unknown and the event fires.
            if (Known.Lacks(word) && Unknown.Contains(word)) return false;

            Known.Remove(word);
            Unknown.Add(word);
            KnowledgeChanged?.Invoke(KnowledgeChangedReason.Unknow, word);

            return true;
        }

        public bool AddToKnew(Word word)
        {
            var learning = Learnings.GetOrDefault(word.ID);

            // A word that still has a learning record is processed even when it is already known.
            // Its record is dropped only if it was remembered fewer than 5 times.
            if (Unknown.Lacks(word) && Known.Contains(word) && learning == null) return false;

            Unknown.Remove(word);
            Known.Add(word);

            if (learning != null && learning.RememberCount < 5)
                Learnings.Remove(word.ID);

            KnowledgeChanged?.Invoke(KnowledgeChangedReason.Knew, word);
            return true;
        }

        public bool MakeUncertain(Word word)
        {
            Unknown.Remove(word);
            Known.Remove(word);

            KnowledgeChanged?.Invoke(KnowledgeChangedReason.Uncertain, word);

            return true;
        }

        public WordKnowledge Of(Word word)
        {
            if (word == null)
                throw new ArgumentNullException(nameof(word));

            if (Unknown.Contains(word.ID))
                return WordKnowledge.ToLearn;

            if (Known.Contains(word.ID))
                return WordKnowledge.Knew;

            return WordKnowledge.Uncertain;
        }

        public void Unclutter()
        {
            foreach (var word in Learnings.Values.Where(x => x.IsLearnt()).Select(x => x.Word).ToArray())
            {
                if (Known.Lacks(word)) Known.Add(word);
                if (Unknown.Contains(word)) Unknown.Remove(word);
            }

            KnowledgeChanged?.Invoke(KnowledgeChangedReason.Unclutter, null);
        }

        public IEnumerable<Learning> ToLearn()
        {
            // Learnings for words marked to learn that are not also known, skipping any that were
            // ever learnt.
            return ms.GetLearnings(Unknown.Words(x => !CertainlyIncludes(x))).Except(x => x.EverLearnt());
        }

        internal static void Changed(KnowledgeChangedReason reason, Word word) => KnowledgeChanged?.Invoke(reason, word);

    }
}
