/*
 * Builds the review deck of due words. The static Deck is rebuilt when the type initialises and
 * whenever liked subjects change. The constructor takes due, available Learnings from essential
 * subjects that require challenges, leaves out those Knowledge certainly includes, and queues them
 * in Left. Each PrepNext refreshes per-subject review counts, dequeues one Learning and enqueues
 * its challenge into Remaining. Outstanding and BadgeUpdated report the number of distinct due
 * words still in Left.
 */
using System.Collections.Generic;
using System.Linq;
using Olive;

namespace Domain;

public class ReviewCards : WordCards
{
    public static ReviewCards Deck;

    public static readonly Bindable<int> Outstanding;
    readonly System.Collections.Concurrent.ConcurrentQueue<Learning> Left;

    public static event System.Action<int> BadgeUpdated;

    bool AlreadyCleared;

    static ReviewCards()
    {
        Outstanding = new Bindable<int>();

        Renew();
    }

    public bool IsCompletelyEmpty() => GetAvailableChallenges(allChallenges: true).None();

    public ReviewCards()
    {
        AlreadyCleared = false;

        // Sorting by rank and then shuffling within chunks of 15 mixes ranks 1–15 among
        // themselves, all ahead of ranks 16–30.
        Learnings = GetAvailableChallenges().OrderBy(x => x.Word.Rank).Chop(15)
            .SelectMany(x => x.Randomize()).ToArray();

        Left = new(Learnings);

        CalculateSubjectReviews();
        EagerLoad();

        UpdateBadge();

        // Unsubscribing first keeps a single subscription of the static handler, even though every
        // Renew constructs a new deck.
        Personalization.LikedSubjectsChanged -= OnLikedSubjectsChanged;
        Personalization.LikedSubjectsChanged += OnLikedSubjectsChanged;
    }

    static void OnLikedSubjectsChanged() => Renew();

    public static ReviewCards Renew() => Deck = new();

    static Learning[] GetAvailableChallenges(bool allChallenges = false)
    {
        var relevantIds = Personalization.GetAllEssentialSubjects().Where(x => x.IsChallengeRequired || allChallenges).SelectMany(x => x.GetWords()).Select(v => v.ID).ToHashSet();

        return Cards.User.Learnings.Due().Where(c => c.HasValue()).Where(c => c.IsAvailable())
            .Where(c => relevantIds.Contains(c.WordId)).Except(Cards.Knowledge.CertainlyIncludes).ToArray();
    }

    public void UpdateBadge()
    {
        Outstanding.Set(Left.Where(x => x.IsPracticeDue()).Select(v => v.WordId).Distinct().Count());

        BadgeUpdated?.Invoke(Outstanding);
    }

    public override void ClearCards()
    {
        if (AlreadyCleared) return;
        AlreadyCleared = true;

        Left?.Clear();
        Learnings = [];

        UpdateBadge();

        base.ClearCards();
    }

    /// <summary>
    /// The first time a word id is seen, it is recorded and the method returns false. The next time
    /// it returns true and empties the whole set, so requests alternate per word.
    /// </summary>
    bool IsAiChallengeRequired(Learning next)
    {
        if (GeneratedChallenges.Contains(next.WordId))
        {
            GeneratedChallenges.Clear();
            return true;
        }

        GeneratedChallenges.Add(next.WordId);

        return false;
    }

    protected override bool PrepNext()
    {
        CalculateSubjectReviews();

        if (!Left.TryDequeue(out var next)) return false;

        var challenge = next.CreateChallenge(IsAiChallengeRequired(next));
        if (challenge != null) Remaining.Enqueue(challenge);

        PreloadWordsContent();
        return true;
    }

    int InvocationCounter = -1;
    readonly HashSet<int> GeneratedChallenges = new();

    void PreloadWordsContent()
    {
        // The counter runs -1, 0, 1…7, 0, so preloading fires on the first call and on every
        // eighth call after that. It loads content for the next 10 words in Left on a new thread.
        InvocationCounter = InvocationCounter == 7 ? 0 : InvocationCounter + 1;
        if (InvocationCounter > 0) return;

        UserSession.RunOnNewThread(() => Left.Take(10).Do(x => x.Word.Content()));
    }

    static void CalculateSubjectReviews()
    {
        var wordsToReview = GetAvailableChallenges(allChallenges: true).Select(x => x.WordId).ToArray();
        Personalization.GetAllEssentialSubjects().Do(x => x.CountWordsToReview(wordsToReview));
    }
}
