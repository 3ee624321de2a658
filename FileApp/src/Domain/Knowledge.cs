/*
 * Answers knowledge queries for the current user by creating a new KnowledgeProvider on each call
 * and turning the words it returns into Learning objects. Changed is a shared async event.
 */
using Olive;
using System.Collections.Generic;
using Zebble;

namespace Domain
{
    static class Knowledge
    {
        public static readonly AsyncEvent Changed = new AsyncEvent();

        public static IEnumerable<Learning> StartedLearning(WordType? type = null) => Provider.StartedLearning(type).Learnings();
        public static Learning[] StartLater(WordType type) => Provider.StartLater(type).Learnings();
        public static Learning[] StartLater() => Provider.StartLater().Learnings();

        public static HashSet<int> KnownWordIds(WordType? type = null) => Provider.KnownWordIds(type);

        static KnowledgeProvider Provider => new KnowledgeProvider(UserSession.Current);
    }
}
