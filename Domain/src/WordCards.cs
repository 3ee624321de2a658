/*
 * Base for card decks backed by a Learnings array. EagerLoad fetches content for up to 10 distinct
 * words in the background, and Remove drops a word both from Learnings and from the queued
 * Remaining challenges.
 */
using System.Linq;
using Olive;

namespace Domain;

public abstract class WordCards : Cards
{
    public Learning[] Learnings;

    public override bool IsEmpty() => Learnings.None();

    protected void EagerLoad()
    {
        if (Learnings.None()) return;

        UserSession.RunOnNewThread(async () =>
        {
            var words = Learnings.Select(x => x.Word).ExceptNull().Distinct().Take(10).ToArray();
            foreach (var w in words)
                await w.Content().ConfigureAwait(false);
        });
    }

    public void Remove(Word word)
    {
        Learnings = Learnings.Except(x => x.Word == word).ToArray();
        var remaining = Remaining.Except(x => x.Learning?.Word == word).ToArray();
        // The queue is rebuilt from the filtered snapshot, so the remaining challenges keep their
        // order.
        Remaining.Clear();
        remaining.Do(Remaining.Enqueue);
    }

    public bool Contains(Word word) => Learnings.Contains(word.Learning());
}
