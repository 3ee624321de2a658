/*
 * Builds a browsable slice of the vocabulary (phrases, a subject's words, favoured words or every
 * word), splits it into the user's knowledge ranges and tracks which range and word are showing.
 * The constructor picks a starting range through SetRange. SetRange saves that range on the
 * session when the scope covers the whole vocabulary, then activates the first uncertain word.
 * Each change of active word raises the static StateChanged event, shared by all instances and
 * raised without awaiting.
 */
using Zebble;
using Olive;
using System.Collections.Generic;
using System.Linq;
using System;

namespace Domain
{
    class DiscoveryScope
    {
        public static readonly AsyncEvent StateChanged = new();
        public Word[] Words { get; protected set; }
        Dictionary<int, int> Indices;
        public KnowledgeRange[] Ranges { get; protected set; }
        public KnowledgeRange CurrentRange;
        public string Title;
        public Word CurrentWord { get; private set; }
        protected static User User => UserSession.Current;
        protected WordType Type => WordType.Word;

        public static DiscoveryScope ForPhrases() => new DiscoveryScope("Idioms & phrases", Domain.Words.Phrases());

        public static DiscoveryScope For(Subject subject) => new DiscoveryScope($"{subject} words", subject.GetWords());

        public static DiscoveryScope ForWords()
        {
            // Favoured words are used only while at least one of them is still uncertain for the
            // user; otherwise the untitled all-words scope is returned.
            if (Domain.Words.Favoured.Any(v => User.Knowledge.IsUncertain(v)))
                return new DiscoveryScope("Important words", Domain.Words.Favoured);

            return ForAllWords();
        }

        public static DiscoveryScope ForAllWords() => new DiscoveryScope(title: "", Domain.Words.AllWords());

        DiscoveryScope(string title, Word[] words)
        {
            Title = title;
            Words = words;
            Ranges = User.KnowledgeMap(Words);

            // PickRange's result is shifted down by one before use as a zero-based position, so a
            // result of 3 asks for Ranges[2].
            SetRange(PickRange() - 1);

            // Maps each word ID to its 1-based position in Words, so the first word gets 1;
            // ToDictionary throws if two words share an ID.
            Indices = Words.Select((x, i) => new { Id = x.ID, i = i + 1 }).ToDictionary(x => x.Id, x => x.i);
        }

        public IEnumerable<Word> RangeWords() => CurrentRange.Words;

        public IEnumerable<Word> WordsToUncover() => RangeWords().Where(UserSession.Knowledge.IsUncertain);

        public DiscoveryScope SetRange(int index)
        {
            // An index past the end falls back to the range whose From is nearest the index: with
            // ranges from 1, 26 and 51, index 40 picks the one from 51 (distance 11 against 14).
            // Ranges must be non-empty.
            CurrentRange = Ranges.ElementAtOrDefault(index.LimitMin(0)) ?? Ranges.WithMin(x => Math.Abs(x.From - index));
            SetSelectedRanges(CurrentRange.Index);
            var word = WordsToUncover().FirstOrDefault();
            SetActive(word);
            return this;
        }

        public int PickRange() => User.PickIdealRangeIndex(Ranges, Type);

        public void SetActive(Word word)
        {
            CurrentWord = word;
            StateChanged.Raise().RunInParallel();
        }

        public void ResetActive()
        {
            if (CurrentWord is null) SetActive(WordsToUncover().FirstOrDefault());
        }

        public string CurrentRangeTitle => "Range " + CurrentRange.From + " to " + CurrentRange.To;

        public int GetRankInCurrentWordList(Word word) => Indices.TryGet(word.ID);

        void SetSelectedRanges(int rangeIndex)
        {
            if (User.SelectedRangeIndex == rangeIndex) return;
            // Only a scope at least as large as the full vocabulary writes its range to the
            // session; smaller scopes leave the saved selection alone.
            if (Words.Length < Domain.Words.AllWords().Length) return;
            UserSession.Current.SelectedRangeIndex = rangeIndex;
        }

        /// <summary>
        /// Compares by Index rather than by reference, and needs a non-empty Ranges.
        /// </summary>
        public bool IsFirstRangeShowing() => CurrentRange.Index == Ranges.FirstOrDefault().Index;

        public bool IsLastRangeShowing() => CurrentRange.Index == Ranges.LastOrDefault().Index;

        public bool IncludesOnlyOneRange() => Ranges.Length == 1;
    }
}
