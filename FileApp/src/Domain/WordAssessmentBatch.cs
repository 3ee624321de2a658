/*
 * A discovery batch built from a fixed title and word list; GetWords returns that same array at
 * once, and the base is given null.
 */
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    public class WordAssessmentBatch : DiscoveryBatch
    {
        readonly string Title;
        readonly Word[] CurrentWords;

        public WordAssessmentBatch(string title, Word[] words) : base(null)
        {
            Title = title;
            CurrentWords = words;
        }

        public override string GetTitle() => Title;

        protected override Task<Word[]> GetWords() => Task.FromResult(CurrentWords);
    }
}
