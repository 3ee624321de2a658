/*
 * Builds a self-assessment word batch from 21 numbered groups of four words that the static
 * constructor loads. The current user's language level picks the first group to ask from.
 * GetAssessmentWordIds takes twelve consecutive groups from that start and caches them. GetWords
 * turns those ids into words, keeps only the uncertain ones and sorts them by rank. GetNativeAge
 * separately maps a vocabulary size to an age.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static Domain.AssessmentBatch.AssessmentWord;

namespace Domain
{
	public class AssessmentBatch : DiscoveryBatch
	{
		/// <summary>
		/// Filled on the first call to GetAssessmentWordIds and never cleared, so a later change of
		/// language level does not change the ids returned for the rest of the process.
		/// </summary>
		static int[] CachedAssessmentWordIds;

		public static string[] Levels = { "Native English speaker", "Fluent", "Intermediate", "Basic" };

		/// <summary>
		/// Keyed by group number from 1 to 21. GetAssessmentWordIds indexes it without a check, so
		/// the starting group plus 11 must stay within 21; the highest start, 8, reaches 19.
		/// </summary>
		internal static Dictionary<int, AssessmentWord[]> AssessmentWords = new Dictionary<int, AssessmentWord[]>();

		/// <summary>
		/// Each member's value is cast to int and looked up with Words.ById; the names only label
		/// the values in the group lists.
		/// </summary>
		internal enum AssessmentWord
		{
			Force = 11294, Perfect = 9465, Situation = 7460, Appear = 8793,
			Influence = 17457, Eternal = 4498, Justice = 12051, Interrupt = 20061,
			Occupy = 10763, Admire = 19910, Throne = 5325, Intimidate = 18613,
			Identical = 2768, Hesitate = 15047, Presume = 4854, Exile = 12459,
			Stubborn = 17753, Arch = 23070, Baffle = 22340, Persuade = 10673,
			Elegant = 8816, Ripe = 22800, Astound = 18945, Competent = 15102,
			Souvenir = 10130, Bandit = 16434,

			Cascade = 11192, Signify = 19000, Axle = 1567,
			Intermittent = 17178, Crotch = 1602, Oblivious = 5772, Ambient = 19389,
			Eavesdrop = 15762, Transpire = 17687, Agonize = 3117, Epiphany = 13489,
			Plateau = 6332, Nobility = 7570, Audacity = 3991, Crevice = 1351,
			Stealthy = 18582, Psychiatry = 1974, Mirage = 320,
			Lukewarm = 21432, Trawl = 3880, Sedentary = 17803,
			Indignity = 11272, Fortuitous = 21741, Furrow = 20726, Nonchalant = 17553,
			Reticence = 19781, Pedantic = 21648, Plummet = 6550, Emulsion = 11515,
			Artifice = 9433, Gumption = 376, Heath = 17267, Lethargy = 3938,
			Proselytize = 11242, Caveat = 11306, Permutation = 2075, Compendium = 16683,
			Epilogue = 1639, Apotheosis = 12668, Benediction = 3464, Filial = 25051,
			Prehensile = 22948, Hypochondria = 8988, Patrimony = 2901, Asceticism = 19452,
			Chiaroscuro = 7011, Caricaturist = 24282, Adamantine = 8026, Fraternal = 14844,
			Betrothal = 28291, Efficacious = 18220, Paucity = 16237, Multifarious = 6622,
			Pastiche = 26272, Kleptomania = 17537, Concourse = 8400, Arboretum = 28063,
			Varmint = 17781, Aubade = 28140
		}

		public AssessmentBatch() : base(null) { }
		public override string GetTitle() => "Self assessment";

		/// <summary>
		/// The counter starts at 1 and Add raises it after each group, so the first line becomes
		/// group 1 and the last becomes group 21; reordering these lines renumbers the groups.
		/// </summary>
		static AssessmentBatch()
		{
			var range = 1;
			Add(new[] { Perfect, Force, Situation, Appear }, ref range);
			Add(new[] { Influence, Justice, Eternal, Admire }, ref range);
			Add(new[] { Throne, Interrupt, Hesitate, Intimidate }, ref range);
			Add(new[] { Occupy, Stubborn, Elegant, Persuade }, ref range);
			Add(new[] { Exile, Identical, Ripe, Presume }, ref range);
			Add(new[] { Arch, Souvenir, Astound, Baffle }, ref range);
			Add(new[] { Oblivious, Bandit, Mirage, Competent }, ref range);
			Add(new[] { Epiphany, Cascade, Agonize, Crotch }, ref range);
			Add(new[] { Signify, Plummet, Nobility, Plateau }, ref range);
			Add(new[] { Audacity, Furrow, Transpire, Eavesdrop }, ref range);
			Add(new[] { Axle, Stealthy, Crevice, Psychiatry }, ref range);
			Add(new[] { Artifice, Nonchalant, Ambient, Heath }, ref range);
			Add(new[] { Sedentary, Lukewarm, Trawl, Lethargy }, ref range);
			Add(new[] { Intermittent, Benediction, Gumption, Fortuitous }, ref range);
			Add(new[] { Pedantic, Reticence, Caveat, Epilogue }, ref range);
			Add(new[] { Proselytize, Emulsion, Hypochondria, Permutation }, ref range);
			Add(new[] { Fraternal, Efficacious, Concourse, Arboretum }, ref range);
			Add(new[] { Compendium, Adamantine, Apotheosis, Asceticism }, ref range);
			Add(new[] { Betrothal, Paucity, Filial, Multifarious }, ref range);
			Add(new[] { Pastiche, Prehensile, Caricaturist, Chiaroscuro }, ref range);
			Add(new[] { Patrimony, Varmint, Kleptomania, Aubade }, ref range);
		}

		static void Add(AssessmentWord[] ids, ref int range)
		{
			AssessmentWords[range] = ids;
			range++;
		}

		/// <summary>
		/// Takes up to 50 group numbers from the start and keeps only those not above the group
		/// count, so a start of 3 returns groups 3 to 21, 76 ids in all.
		/// </summary>
		internal static int[] GetAllAssessmentWordIds()
		{
			return Enumerable.Range(GetStartingRange(), 50)
				 .Where(x => AssessmentWords.Count >= x)
				.SelectMany(v => AssessmentWords[v])
				 .Select(x => (int)x)
				 .ToArray();
		}

		// Returns 12 groups of words, based on the user's language level
		internal static int[] GetAssessmentWordIds()
		{
			// If assessment words are already calculated return them
			if (CachedAssessmentWordIds != null) return CachedAssessmentWordIds;

			// We're asking 12 groups of words from the user
			var range = Enumerable.Range(GetStartingRange(), 12)
				.SelectMany(v => AssessmentWords[v])
				.Select(x => (int)x);

			// Twelve groups of four give 48 ids; a start of 8 yields groups 8 to 19.
			return CachedAssessmentWordIds = range.ToArray();
		}

		/// <summary>
		/// Returns the age for the first threshold the size does not exceed, so 4000 gives 7 and
		/// 300 gives 2; sizes above 13900 return null.
		/// </summary>
		public static int? GetNativeAge(int vocabSize)
		{
			if (vocabSize <= 300) return 2;
			if (vocabSize <= 900) return 3;
			if (vocabSize <= 1500) return 4;
			if (vocabSize <= 2200) return 5;
			if (vocabSize <= 3800) return 6;
			if (vocabSize <= 5000) return 7;
			if (vocabSize <= 6200) return 8;
			if (vocabSize <= 7400) return 9;
			if (vocabSize <= 8600) return 10;
			if (vocabSize <= 9400) return 11;
			if (vocabSize <= 10100) return 12;
			if (vocabSize <= 10800) return 13;
			if (vocabSize <= 11500) return 14;
			if (vocabSize <= 12200) return 15;
			if (vocabSize <= 13100) return 16;
			if (vocabSize <= 13900) return 17;
			return default;
		}

		/// <summary>
		/// A null level or an unknown key falls back to group 3, the same start as "Working".
		/// </summary>
		public static int GetStartingRange()
		{
			switch (User.Current.LanguageLevel?.Key)
			{
				case "Native": return 8;
				case "Fluent": return 4;
				case "Working": return 3;
				case "Intermediate": return 2;
				case "Basic": return 1;
				default: return 3;
			}
		}

		/// <summary>
		/// Words the knowledge check does not mark uncertain are dropped, so the batch can hold
		/// fewer than 48 words.
		/// </summary>
		protected override async Task<Word[]> GetWords()
		{
			var wordsIds = GetAssessmentWordIds();
			return wordsIds
				.Select(Domain.Words.ById)
				.Where(UserSession.Knowledge.IsUncertain)
				.OrderByDescending(x => x.Rank)
				.ToArray();
		}
	}
}
