/*
 * Holds a fixed set of everyday words (numbers, ordinals, interjections, greetings, a few
 * nationalities and informal forms) and answers, ignoring case, whether a word belongs to it. The
 * static constructor builds a lookup set from the joined lists. It resolves each entry to a Word,
 * dropping entries with no match, and counts the resolved words per rank band of 1000 for InRange.
 */
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
	class CommonKnowledge
	{
        const string Numbers = "one,two,three,four,five,six,seven,eight,nine,ten,eleven,twelve,thirteen,fourteen,fifteen,sixteen,seventeen,eighteen,nineteen,twenty,thirty,forty,fifty,sixty,seventy,eighty,ninety,hundred,thousand,million,";
        const string Ordinals = "first,second,third,fourth,fifth,sixth,seventh,eighth,ninth,tenth,eleventh,twelfth,thirteenth,fourteenth,fifteenth,sixteenth,seventeenth,eighteenth,nineteenth,Twentieth,Thirtieth,Fortieth,Fiftieth,Sixtieth,Seventieth,Eightieth,ninetieth,";
        const string EmptionalSounds = "aha,whoa,whew,hey,oops,wah,bam,dis,pow,bah,meow,ahoy,baa,";
        const string Countries = "China,";
        const string Nationalities = "French,American,Chinese,English,";
        const string Lazy = "yer,don,morn,dunno,";
        const string Greetings = "hello,goodbye,hi,bye,";

        static HashSet<string> Hash;
        public static Word[] Words;
        static Dictionary<int, int> ByRange;

        /// <summary>
        /// Each list ends with a comma, so concatenating them keeps entries separate. Lowercasing
        /// here matches Includes, which lowercases the word before lookup.
        /// </summary>
        static string[] All = (Numbers + Ordinals + EmptionalSounds + Countries + Nationalities + Lazy + Greetings).ToLower().Split(',');

		internal static bool Includes(Word word) => Hash.Contains(word.Text.ToLower());

        static CommonKnowledge()
        {
            Hash = new HashSet<string>(All);

            Words = All.Select(v => Domain.Words.FindByText(v)).ExceptNull().ToArray();

            // The band is the rank rounded up to a multiple of 1000, then divided by 1000; for
            // example, rank 1500 rounds to 2000 and counts in band 2.
            ByRange = Words.GroupBy(v => (v.Rank.RoundUpToNearest(1000)) / 1000).ToDictionary(x => x.Key, x => x.Count());
        }

        /// <summary>
        /// A band with no words returns the dictionary's default count instead of throwing.
        /// </summary>
        internal static int InRange(int range) => ByRange.GetOrDefault(range);
    }
}
