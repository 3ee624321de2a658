/*
 * Turns a fixed table of tab-separated sentences, each tagged with a word-rank band, into
 * Statement objects when the type is first used. Each Statement keeps only the dictionary words in
 * its sentence whose rank falls inside its band. Its checks compare those words with the session's
 * knowledge to see how much of a band is unknown or settled. The static lookups scan All in table
 * order, so they report the lowest band that matches. UpdateUserKnowledge marks every assessment
 * word uncertain again, marks whole bands below a start level as known, and clears the navigation
 * state.
 */
namespace Domain;

using Olive;
using System.Collections.Generic;
using System.Linq;

public partial class VocabSizeAssessment
{
	/// <summary>
	/// Words dropped from each Statement's word list even when their rank fits the band.
	/// </summary>
	public static string[] IgnoredWords = "a,an,the,that,this,of,and,or,from,in,on,is,are,by,was,will,do,at,can,have,has,had,as,up,for,i,where,when,with,without,he,it,she,me,him,her,us,them,they,we,be,so,while,to"
		.Split(',');

	/// <summary>
	/// Listed in table order, which runs by ascending band, so the first match in LimitRange and
	/// AlmostLacksRange is the lowest band.
	/// </summary>
	public static readonly Statement[] All;

	/// <summary>
	/// Each line holds a band number, a tab, then the sentence; the band is the upper rank bound of
	/// the words it tests.
	/// </summary>
	const string Sentences = @"1000	In a world where cats rule, humans must dance to the rhythm of the sky's song.
1000	In the vast landscape, beneath the bright sun, a lone artist paints a scene capturing the essence of life and hope.
2000	At the weekend fair, the excited youth won a fantastic prize: a magical toy that could capture sunshine and laughter.
2000	During our holiday, we discovered a hidden beach, felt the golden sunshine, tasted delicious pie, and enjoyed the whisper of the ocean breeze.
3000	The athlete's creativity ignited a strategy that led to a glorious triumph during the sunset basketball game at the park.
3000	During our vacation, we witnessed a breathtaking sunset, soaked in the essence of nature, captured memories with a digital camera, and explored the local culture.
4000	In the vibrant urban gallery, artists elevate contemporary art, allowing tourists to rejoice in the timeless beauty of creativity.
4000	On a sunny day, I adore a cocktail with lime, ginger, soda and coconut, while sitting on my porch.
5000	During the medieval period, a potion made from herbs was believed to ward off werewolves and prevent transformation during a full moon.
5000	On a delightful summer day, the novelist took her notebook to the countryside workshop and wrote with considerable enthusiasm.
6000	In a world full of chaos, an artist's imagination can create a mesmerizing exhibition of vibrant artwork and imagery.
6000	She mesmerized the crowd at karaoke with her vibrant voice, feeling cheerful and unstoppable.
7000	The radiant explorer found a niche in the vivid ecosystem, showcasing the utmost joyous discovery of the yearbook's contents.
7000	The springtime festival was joyous, with lively music, colourful ornaments, a vibrant ecosystem, and wondrous displays captivating every explorer.
8000	The librarian's fascination with astronomy led her to discover an unending collection of celestial books in her respective jurisdiction.
9000	In a murky library, the aristocrat met an alchemist discussing the essence of a forgotten battleship's paranormal occurrence during a lunar eclipse.
10000	During the espionage mission, a dubious ogre with an enchanting amulet confronted the unsuspecting shaman in a desolate cornfield.
11000	In an idyllic odyssey, the astronaut, upon discovering a nebula, faced unforeseen challenges and savagery in the interstellar realm of the cosmos.
12000	During a wintry luncheon, the florist presented a celebratory handbook full of expansive magnolia and complementary birdsong arrangements.
13000	The interplay of phosphorus in the magma, combined with the squal pickpocket's journeyman skills, created an unexpected spectacle on the jetty.
14000	The lemur, looking oddly lethargic, danced in a moonwalk to the whimsy tunes of a mariachi in the boudoir
15000	The zookeeper, perplexed by the harlequin birdcage, sought advice from the astrophysicist in the verdant fairyland of pilates enthusiasts.
16000	In a surrealistic tableau, the thespian with a mohawk used his obtrusive scimitar while the musky lichen covered the old stele.
17000	The linguist with a penchant for cryptography deciphers the knotty, ancient runic symbols, revealing hidden tales of Victorian and Norse machismo.
18000	The marten, an astute predator, evinced agility, chasing the ellipsis of the daffy, nocturne songstress in the cerulean moonlight.
19000	The saxophonist played a luminance of notes, ebullient and kaleidoscopic, during the festive banquet at the alehouse by the seascape.
20000	In the midst of urbanity, the artist's atelier displayed a pastiche of impressionistic and symbolist pizzicato techniques, exuding a unique stentorian ambiance.";


	static VocabSizeAssessment()
	{
		// All must be filled before the grouping below and before InitialRound, which both read
		// it.
		All = Sentences.ToLines().Select((x) => new Statement(x)).ToArray();

		// Bands with several sentences get "a", "b" and so on in table order; for example band
		// 1000 yields "1000a" and "1000b". A band with one sentence keeps the empty identifier, so
		// 8000 stays "8000".
		foreach (var c in All.GroupBy(x => x.Range).Where(x => x.HasMany()))
			c.Do((x, i) => x.ImageIdentifier = "abc"[i].ToString());

		// One statement per band, taking the first sentence of each: 20 statements for bands 1000
		// to 20000.
		InitialRound = All.GroupBy(v => v.Range).Select(v => v.First()).ToArray();
	}

	public class Statement
	{
		public readonly int Range;
		public readonly string Text;
		internal string ImageIdentifier = "";

		public Statement(string line)
		{
			// The first trimmed part is parsed as the band and the last part is the sentence.
			var parts = line.Split('\t').Trim();
			Text = parts.Last();
			Range = parts.First().To<int>();
			// Sentence words are mapped to dictionary entries; unmatched words and ignored words
			// are removed. The rank filter includes both ends, so Range 3000 keeps ranks 2000 to
			// 3000, and a rank-2000 word can count in both the 2000 and 3000 bands.
			Words = WordHelper.ExtractEnglishWords(Text, true)
				.Select(v => Domain.Words.ByAnyForm(v))
				.ExceptNull()
				.Except(x => IgnoredWords.Contains(x.Text, false))
				.Where(x => x.Rank >= Range - 1000 && x.Rank <= Range)
				.ToArray();
		}

		/// <summary>
		/// Picks the image from the band and identifier, e.g. band 2000's second sentence gives
		/// "2000b.webp" under the configured images endpoint.
		/// </summary>
		public string ImageUrl() => $"{SolveRio.ConfiguredEndpoints.Of("images", "https://images.sample-cdn.example")}/senses/assessment/{Range}{ImageIdentifier}.webp";

		/// <summary>
		/// True when more than half the words are lacked: 3 lacked out of 5 is 60, so true; 2 out
		/// of 4 is exactly 50, so false.
		/// </summary>
		public bool LimitReached() => Words.Percentage(UserSession.Knowledge.Lacks) > 50;

		public bool AlmostLacksReached() => Words.Percentage(UserSession.Knowledge.Lacks) >= 100;

		/// <summary>
		/// Needs every word resolved and none of them lacked.
		/// </summary>
		public bool AlmostKnowsReached() => Completed() && Words.Percentage(UserSession.Knowledge.Lacks) == 0;

		public bool Completed() => Outstanding().None();

		public Word[] Words;

		public Word[] Outstanding() => Words.Where(UserSession.Knowledge.IsUncertain).ToArray();

		public bool KnewAll() => Words.All(UserSession.Knowledge.Includes);

		/// <summary>
		/// Scales the known share to 1000 with integer division: 3 known out of 4 words gives 750.
		/// </summary>
		public int EstimateKnown() => 1000 * Words.Count(UserSession.Knowledge.Includes) / Words.Length;
	}

	public static int? LimitRange() => All.FirstOrDefault(v => v.LimitReached())?.Range;

	public static int? AlmostLacksRange() => All.FirstOrDefault(v => v.AlmostLacksReached())?.Range;

	public static void UpdateUserKnowledge()
	{
		// Clears any earlier answers for every assessment word, so each one must be resolved
		// again.
		foreach (var w in All.SelectMany(s => s.Words))
			UserSession.Current.Knowledge.MakeUncertain(w);

		// Any level outside the three named ones gives 0, so no band is pre-marked.
		var startRange = UserSession.Current.LanguageLevel.Key switch
		{
			"Basic" => 2000,
			"Intermediate" => 4000,
			"Fluent" => 7000,
			_ => 0
		};

		// Strictly below the start: "Intermediate" (4000) marks the words of bands 1000 to 3000 as
		// known.
		foreach (var w in All.Where(x => x.Range < startRange).SelectMany(s => s.Words))
			UserSession.Current.Knowledge.AddToKnew(w);

		NavigatedStatements = new();
		LastExplored = null;
	}

	/// <summary>
	/// Shared navigation state that lasts across calls; UpdateUserKnowledge resets it.
	/// </summary>
	public static Statement LastExplored;
	public static readonly Statement[] InitialRound;
	public static List<Statement> NavigatedStatements = new();
}
