using System;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Text;

namespace Domain
{
	/// <summary>
	/// Estimates, for one band of word ranks, how many words the user knows, how many they have
	/// still to discover, and how worth practising the band is.
	/// </summary>
	public class WordRangeKnowledge
	{
		/// <summary>
		/// Cached result of DetectIdealRange; it is rebuilt whenever knowledge changes, so readers
		/// see fresh counts without a full recompute.
		/// </summary>
		static WordRangeKnowledge ideal;
		const double TOO_HARD = 0.5;

		int RangeSize;
		decimal KnownRatioWithinRange;

		static WordRangeKnowledge()
		{
			// Only the cached band is refreshed here, so the chosen band stays the same even if
			// another band has since become the better pick.
			Knowledge.Changed.Handle(() =>
			{
				if (ideal != null)
					ideal = new WordRangeKnowledge(ideal.RangeFrom, ideal.RangeTo, User.Current.Known, User.Current.Unknown);
			});
		}

		/// <summary>
		/// Gets the next practice batch of the 20 most used uncertain words.
		/// </summary>
		public async Task<Word[]> GetPendingWordsBatch()
		{
			// Takes the 20 lowest ranks among the uncertain words, then reverses them so the batch
			// runs from the least to the most common of those 20.
			return (await Words.InRange(RangeFrom, RangeTo))
				.Where(UserSession.Knowledge.IsUncertain)
				.OrderBy(x => x.Rank)
				.Take(20)
				.OrderByDescending(x => x.Rank)
				.ToArray();
		}

		/// <summary>
		/// A band is worth discovering only while the estimated unknown words exceed an eighth of
		/// its size, e.g. more than 125 in a 1000-word band.
		/// </summary>
		public bool IsDiscoveryPractical()
		{
			// Discovery should be worth at least 8th of the range size
			return Uncertain > 0// This is to avoid division by zero
				&& EstimatedUnknown > RangeSize / 8;
		}

		/// <summary>
		/// Falls back to a fresh detection only when nothing has been cached yet.
		/// </summary>
		public static WordRangeKnowledge Ideal => ideal ?? DetectIdealRange();

		/// <summary>
		/// Picks the first practical band in rank order, caches it, and starts content and audio
		/// downloads once the user has completed the assessment.
		/// </summary>
		internal static WordRangeKnowledge DetectIdealRange()
		{
			var ranges = Ranges();

			// The fallbacks keep ideal non-null when no band is practical or the band list is
			// empty.
			ideal = ranges?.FirstOrDefault(g => g.IsDiscoveryPractical())
				 ?? ranges.LastOrDefault() // infinite loop fix; does not actually happen in theory!
				 ?? new WordRangeKnowledge(1, 1000, User.Current.Known, User.Current.Unknown); // infinite loop fix; does not actually happen in theory!

			// Before the assessment is done nothing is preloaded, so the first batch can only be
			// fetched after the assessment finishes.
			if (User.Current?.CompletedAssessment == true)
			{
				new WordBundleLoader(ideal.RangeFrom).Load(); // For the first batch if the user has completed the assessment.
				AudioBundle.DownloadIdealRange(); // For the first batch if the user has completed the assessment.
			}

			return ideal;
		}

		public static WordRangeKnowledge[] Ranges() => Ranges(User.Current.Known, User.Current.Unknown);

		/// <summary>
		/// A band other than the ideal one counts as out of range when less than 5% of its
		/// uncertain words are likely unknown, or when more than 500 are, e.g. 20 potential out of
		/// 600 uncertain is about 3.3%.
		/// </summary>
		public bool IsOutOfRange()
		{
			if (Ideal.RangeFrom == RangeFrom) return false;
			if (Uncertain > 0 && (double)DiscoveryPotential / (double)Uncertain < 0.05) return true;
			if (DiscoveryPotential > 500) return true;  // We don't want to discover more than 500 words and this will also safe guard against accidental double taps.
			return false;
		}

		public WordList ToWordList()
		{
			// Reads the result synchronously, so the words for this band must already have been
			// loaded before this is called.
			var words = Words.InRange(RangeFrom, RangeTo).GetAlreadyCompletedResult(); // Should always have a value!
			return new WordList(GetTitle(), words, "Images/Categories/rankings.png", "of the most frequently used English words!");
		}

		public int RangeFrom { get; set; }
		public int RangeTo { get; set; }

		public int Known { get; set; }
		public int Unknown { get; set; }
		public int Certain { get; set; }
		public int Uncertain { get; set; }

		public int EstimatedUnknown { get; set; }
		/// <summary>
		/// Always consistent with the latest EstimatedUnknown, including after
		/// AdjustEstimatedUnknown has changed it.
		/// </summary>
		public int EstimatedKnown => RangeSize - EstimatedUnknown;

		/// <summary>
		/// Estimated number of still-uncertain words that will turn out unknown; capped between 0
		/// and Uncertain.
		/// </summary>
		public int DiscoveryPotential
		{
			get
			{
				// This value cannot be negative because we will discover no more than what we currently estimate unknown!
				var potential = (EstimatedUnknown - Unknown).LimitMin(0).LimitMax(Uncertain);

				// We might guess wrongly, avoid division by zero!
				if (Uncertain > 0 && potential == 0 && Unknown > 0)
					return 1;

				// Returns 1 rather than 0 when there are uncertain words and the user has already
				// found unknowns, so the ratio in IsOutOfRange does not collapse to zero.
				return potential.LimitMin(0);
			}
		}

		/// <summary>
		/// Counts are clamped so that Certain never exceeds the band size and Uncertain is never
		/// negative, even when the collections overlap.
		/// </summary>
		public WordRangeKnowledge(int rangeFrom, int rangeTo, WordCollection known, WordCollection unknown)
		{
			RangeFrom = rangeFrom;
			RangeTo = rangeTo;

			// Both ends are inclusive, so 1 to 1000 gives 1000 words.
			RangeSize = rangeTo - rangeFrom + 1;

			Known = known.WithinRanks(rangeFrom, rangeTo);
			Unknown = unknown.WithinRanks(rangeFrom, rangeTo);

			Certain = (Known + Unknown).LimitMax(RangeSize);
			Uncertain = (RangeSize - Certain).LimitMin(0);

			// Must run after Known, Unknown and Certain are set, because the ratio is derived from
			// them.
			KnownRatioWithinRange = GetKnownRatioWithinRange();

			var sureUnknownPercentage = 1 - KnownRatioWithinRange;
			// The known ratio is applied to the uncertain words, e.g. Unknown 5, ratio 0.8 and
			// Uncertain 900 give 5 + 180 = 185; the product is truncated, not rounded.
			EstimatedUnknown = Unknown + (int)(sureUnknownPercentage * Uncertain);
		}

		/// <summary>
		/// Pretty prints the object for debugging.
		/// </summary>
		public override string ToString()
		{
			return JsonConvert.SerializeObject(this);
		}

		string GetTitle()
		{
			if (RangeFrom == 1)
				return $"Top {1000}";
			else
				return $"{RangeFrom.ToString("N0")} to {RangeTo.ToString("N0")} range";
		}

		public string GetDescription()
		{
			List<string> parts = new List<string>
			{
				GetSummary(),
				GetSuggestedAction()
			};

			// Trim drops the null suggestion, so a band with nothing to suggest shows only its
			// summary.
			return parts.Trim().ToString("\n\n");
		}

		string GetSummary()
		{
			if (Uncertain == 0)
				return $"You have completed this range.\n\nYou knew {Known} words and found {Unknown} to learn.";

			var text = new StringBuilder();

			if (Certain > 0)
			{
				text.Append($"You've reviewed {Certain} here");

				if (Unknown == 0)
					text.Append((" and knew " + (Certain > 2 ? "them all" : Certain > 1 ? "both" : "it") + "."));
				else if (Known == 0)
					text.Append(" and knew none.");
				else
					text.Append($". You knew {Known} and found {Unknown} to learn.");
			}

			if (DiscoveryPotential == 0)
				text.Append(" You probably know every word in this range.");

			return text.ToString();
		}

		string GetSuggestedAction()
		{
			// Returning null here lets GetDescription drop the second paragraph.
			if (Uncertain == 0 || DiscoveryPotential == 0) return null;

			var text = new StringBuilder();

			if (Certain > 0 && DiscoveryPotential != 0)
			{
				text.Append($"In the remaining {Uncertain} you're likely to discover about {CountExpression(DiscoveryPotential)} to learn.");
			}
			else
			{
				var part1 = "the " + CountExpression(Uncertain) + " in this range";
				// Length is one less than the band size, so for a full 1000-word band this only
				// matches after one word has been reviewed.
				if (Uncertain == this.Length) part1 = "these words";

				text.Append($"Review {part1} to potentially discover about {CountExpression(DiscoveryPotential)} to learn.");
			}

			return text.ToString();
		}

		string CountExpression(int num) => "word".ToCountString(num);

		/// <summary>
		/// Helper function for *nowing optimized load when user knows all words in the range.
		/// </summary>
		public Tuple<int, int> GetNextRange() => new Tuple<int, int>(RangeFrom + 1000 - 1, RangeTo + 1000);

		public string ShortTitle()
		{
			if (RangeTo == 1000) return "top 1000";
			else
			{
				// Integer division, so a band ending at 3000 gives "2-3k range"; the last, shorter
				// band is labelled by its floor.
				var concreteGroup = RangeTo / 1000; // Group to be similar to homePageTitle logic!
				return (concreteGroup - 1) + "-" + concreteGroup + "k range";
			}
		}

		public string HomePageTitle()
		{
			if (RangeTo == 1000) return "Range\nTop 1000";
			else
			{
				// It is important to use the same numbers to avoid troubles!
				var concreteGroup = RangeTo / 1000;
				return "Range\n" + (concreteGroup - 1) + "-" + concreteGroup + "K";
			}
		}

		public int RangeIndex => RangeTo / 1000;

		/// <summary>
		/// Derived from RangeFrom, so the last partial band still gets its own number, e.g. 19001
		/// to 19500 gives 20K.
		/// </summary>
		public string MinimalTitle(bool titled = true) => titled.OnlyWhen("Range ") + /* Forget about one off errors! */ (1 + ((RangeFrom - 1) / 1000)) + "K";

		public int Length => RangeTo - RangeFrom;

		/// <summary>
		/// Based on Length, one less than the band size, so a full band can read slightly over 100
		/// before the cap brings it back.
		/// </summary>
		public string UncoveredPercentage() => Length == 0 ? "N/A" : ((int)Math.Floor(Certain / (Length * 0.01)).LimitMax(100)) + "%";

		public static WordRangeKnowledge[] Ranges(WordCollection known, WordCollection unknown)
		{
			var totalWords = Words.Total;

			var groupsSize = 1000;
			// Rounds up so a final partial band is kept, e.g. 19500 words give 20 bands, the last
			// one 19001 to 19500.
			var numberOfReportRanges = (int)Math.Ceiling((decimal)totalWords / (decimal)groupsSize);

			var ranges = Enumerable.Range(0, numberOfReportRanges)
				.Select(x => new { From = x * groupsSize + 1, To = Math.Min((x + 1) * groupsSize, totalWords) })
				.AsParallel()
				.Select(x => new WordRangeKnowledge(x.From, x.To, known, unknown))
				.OrderBy(x => x.RangeFrom)
				.ToArray();

			// The first pass estimates each band alone; the summed total then drives the per-band
			// adjustment.
			var totalKnown = ranges.Sum(x => x.EstimatedKnown);

			// We need to go through it one more time. Why? Because we need the total number of known words by now.
			ranges.Do(x => x.AdjustEstimatedUnknown(totalKnown));

			return ranges;
		}

		decimal GetKnownRatioWithinRange()
		{
			// With more than 30 reviewed words the measured ratio is used directly.
			if (Certain > 30) return Known / (decimal)Certain;

			if (KnownBasedOnSelfTestify())
			{
				// It is too good to be true but then again, it is because we had to find the limit on amount we can test
				return 1;
			}

			var common = CommonKnowledge.InRange(RangeIndex);

			// we know it's known
			if (Certain > common) return (decimal)(Known - common).LimitMin(0) / (decimal)(Certain - common);

			return 0; // assume common unknown!
		}

		bool KnownBasedOnSelfTestify()
		{
			// we have been stopping at the first error
			if (Unknown > 0) return false;

			// Bands that start below the assessment starting band and have no unknowns are assumed
			// known.
			var batchStartingRange = 1000 * (AssessmentBatch.GetStartingRange() - 1);
			return RangeFrom < batchStartingRange;
		}

		/// <summary>
		/// Based on ratio of common known words, known number of words, and idea of what that mean in terms
		/// of the words in this range, we decide how many of the uncertain words should be unknown based
		/// on our experience.
		/// </summary>
		public void AdjustEstimatedUnknown(int totalKnownWords)
		{
			// If we have touched more than certain amount of words in the range, then there is no need for deeper calculations!
			if (Certain >= 40) return;

			int expectedPercentageKnown = GetExpectedKnownPercentageBasedOnTotal(totalKnownWords);

			// E.g. 73% expected known in a 1000-word band gives 270 expected unknown.
			var basedOnTotal = (int)((100 - expectedPercentageKnown) * RangeSize * .01);
			if (basedOnTotal > 10)
			{
				// Adds a small offset from the user's total and the band index, so users with
				// similar totals do not land on the same band.
				basedOnTotal = basedOnTotal + (totalKnownWords % 10) + (RangeFrom / 1000) % 10; // Go closer to 10% - 15 % found difference! But prevent all users going to same groups together!
			}

			// Make sure we are not overestimating!
			basedOnTotal = Math.Min(basedOnTotal, RangeSize);

			/******* Hard Caps *********/

			if (Certain >= 20) { EstimatedUnknown = (2 * EstimatedUnknown + basedOnTotal) / 3; return; }
			// With 10 to 19 reviewed words the table value outweighs the measured estimate 2 to 1;
			// with 20 to 39 the weighting is reversed.
			if (Certain >= 10) { EstimatedUnknown = ((EstimatedUnknown + basedOnTotal * 2) / 3); return; }

			/******* Adaptive Calculations *********/

			if (Certain == 0 && KnownBasedOnSelfTestify())
			{
				EstimatedUnknown = 0; // Self testify!
				return;
			}

			// we have no information, just use the percentage!
			EstimatedUnknown = basedOnTotal;
		}

		/// <summary>
		/// No overhead strings and multiple calls to be able to write in this format.
		/// </summary>
		[EscapeGCop("A matrix of probability of knowledge in different ranges based on the total known number of words")]
		int GetExpectedKnownPercentageBasedOnTotal(int totalKnownWords)
		{
			// The band number is RangeTo / 1000, so the first band is group 1, and the tables are
			// searched from the highest known total down.
			var groupNum = RangeTo / 1000;

			if (totalKnownWords > 16000)
			{
				if (groupNum < 6) return 100;
				if (groupNum == 6) return 99;
				if (groupNum == 7) return 98;
				if (groupNum == 8) return 97;
				if (groupNum == 9) return 96;
				if (groupNum == 10) return 94;
				if (groupNum == 11) return 90;
				if (groupNum == 12) return 85;
				if (groupNum == 13) return 80;
				if (groupNum == 14) return 75;
				if (groupNum == 15) return 70;
				if (groupNum == 16) return 50;
				if (groupNum == 17) return 40;
				if (groupNum == 18) return 30;
				if (groupNum == 19) return 20;
				if (groupNum == 20) return 10; // Every user on the planet should know this if they know the top 16 of 16 words! Yes, if they're like me!
				else return 5;
			}

			if (totalKnownWords > 15000)
			{
				if (groupNum < 5) return 100;
				if (groupNum == 5) return 99;
				if (groupNum == 6) return 98;
				if (groupNum == 7) return 97;
				if (groupNum == 8) return 96;
				if (groupNum == 9) return 95;
				if (groupNum == 10) return 93;
				if (groupNum == 11) return 88;
				if (groupNum == 12) return 83;
				if (groupNum == 13) return 78;
				if (groupNum == 14) return 70;
				if (groupNum == 15) return 65;
				if (groupNum == 16) return 48;
				if (groupNum == 17) return 35;
				if (groupNum == 18) return 25;
				if (groupNum == 19) return 15;
				if (groupNum == 20) return 5; // Every user on the planet should know this if they know the top 16 of 16 words! Yes, if they're like me!
				else return 3;
			}

			if (totalKnownWords > 14000)
			{
				if (groupNum < 5) return 100;
				if (groupNum == 5) return 99;
				if (groupNum == 6) return 97;
				if (groupNum == 7) return 93;
				if (groupNum == 8) return 88;
				if (groupNum == 9) return 85;
				if (groupNum == 10) return 80;
				if (groupNum == 11) return 75;
				if (groupNum == 12) return 60;
				if (groupNum == 13) return 64;
				if (groupNum == 14) return 60;
				if (groupNum == 15) return 53;
				if (groupNum == 16) return 43;
				if (groupNum == 17) return 31;
				if (groupNum == 18) return 19;
				if (groupNum == 19) return 12;
				if (groupNum == 20) return 4; // Could be wrong in a few cases for other people!
				else return 2;
			}

			if (totalKnownWords > 13000)
			{
				if (groupNum < 4) return 100;
				if (groupNum == 4) return 99;
				if (groupNum == 5) return 98;
				if (groupNum == 6) return 96;
				if (groupNum == 7) return 88;
				if (groupNum == 8) return 84;
				if (groupNum == 9) return 81;
				if (groupNum == 10) return 77;
				if (groupNum == 11) return 73;
				if (groupNum == 12) return 69;
				if (groupNum == 13) return 60;
				if (groupNum == 14) return 42;
				if (groupNum == 15) return 37;
				if (groupNum == 16) return 31;
				if (groupNum == 17) return 25;
				if (groupNum == 18) return 15;
				if (groupNum == 19) return 9;
				if (groupNum == 20) return 3;
				else return 1;
			}

			if (totalKnownWords > 12000)
			{
				if (groupNum < 4) return 100;
				if (groupNum == 4) return 99;
				if (groupNum == 5) return 97;
				if (groupNum == 6) return 94;
				if (groupNum == 7) return 86;
				if (groupNum == 8) return 82;
				if (groupNum == 9) return 78;
				if (groupNum == 10) return 73;
				if (groupNum == 11) return 69;
				if (groupNum == 12) return 57;
				if (groupNum == 13) return 42;
				if (groupNum == 14) return 37;
				if (groupNum == 15) return 31;
				if (groupNum == 16) return 25;
				if (groupNum == 17) return 15;
				if (groupNum == 18) return 10;
				if (groupNum == 19) return 7;
				if (groupNum == 20) return 2;
				else return 1;
			}

			if (totalKnownWords > 11000)
			{
				if (groupNum < 3) return 100;
				if (groupNum == 3) return 99;
				if (groupNum == 4) return 98;
				if (groupNum == 5) return 96;
				if (groupNum == 6) return 84;
				if (groupNum == 7) return 79;
				if (groupNum == 8) return 73;
				if (groupNum == 9) return 67;
				if (groupNum == 10) return 60;
				if (groupNum == 11) return 50;
				if (groupNum == 12) return 42;
				if (groupNum == 13) return 37;
				if (groupNum == 14) return 31;
				if (groupNum == 15) return 25;
				if (groupNum == 16) return 13;
				if (groupNum == 17) return 9;
				if (groupNum == 18) return 4;
				if (groupNum == 19) return 2;
				if (groupNum == 20) return 1; // Could be wrong in a few cases for other people!
				else return 0;
			}

			if (totalKnownWords > 10000)
			{
				if (groupNum < 3) return 100;
				if (groupNum == 3) return 99;
				if (groupNum == 4) return 98;
				if (groupNum == 5) return 95;
				if (groupNum == 6) return 83;
				if (groupNum == 7) return 75;
				if (groupNum == 8) return 69;
				if (groupNum == 9) return 61;
				if (groupNum == 10) return 50;
				if (groupNum == 11) return 43;
				if (groupNum == 12) return 36;
				if (groupNum == 13) return 31;
				if (groupNum == 14) return 24;
				if (groupNum == 15) return 14;
				if (groupNum == 16) return 8;
				if (groupNum == 17) return 7;
				if (groupNum == 18) return 3;
				if (groupNum == 19) return 1;
				else return 0; // This would be the 20th one which means giving it as known would wrongly reduce the unknown amount!
			}

			if (totalKnownWords > 9000)
			{
				if (groupNum < 2) return 100;
				if (groupNum == 2) return 98;
				if (groupNum == 3) return 97;
				if (groupNum == 4) return 96;
				if (groupNum == 5) return 85;
				if (groupNum == 6) return 79;
				if (groupNum == 7) return 73;
				if (groupNum == 8) return 70;
				if (groupNum == 9) return 55;
				if (groupNum == 10) return 43;
				if (groupNum == 11) return 32;
				if (groupNum == 12) return 27;
				if (groupNum == 13) return 21;
				if (groupNum == 14) return 16;
				if (groupNum == 15) return 11;
				if (groupNum == 16) return 7;
				if (groupNum == 17) return 3;
				if (groupNum == 18) return 2;
				if (groupNum == 19) return 1;
				else return 0;
			}

			if (totalKnownWords > 8000)
			{
				if (groupNum < 2) return 100;
				if (groupNum == 2) return 98;
				if (groupNum == 3) return 95;
				if (groupNum == 4) return 90;
				if (groupNum == 5) return 80;
				if (groupNum == 6) return 71;
				if (groupNum == 7) return 65;
				if (groupNum == 8) return 50;
				if (groupNum == 9) return 41;
				if (groupNum == 10) return 36;
				if (groupNum == 11) return 29;
				if (groupNum == 12) return 21;
				if (groupNum == 13) return 16;
				if (groupNum == 14) return 11;
				if (groupNum == 15) return 7;
				if (groupNum == 16) return 3;
				if (groupNum == 17) return 2;
				if (groupNum == 18) return 1;
				else return 0;
			}

			if (totalKnownWords > 7000)
			{
				if (groupNum < 2) return 100;
				if (groupNum == 2) return 95;
				if (groupNum == 3) return 90;
				if (groupNum == 4) return 79;
				if (groupNum == 5) return 73;
				if (groupNum == 6) return 65;
				if (groupNum == 7) return 50;
				if (groupNum == 8) return 41;
				if (groupNum == 9) return 36;
				if (groupNum == 10) return 23;
				if (groupNum == 11) return 17;
				if (groupNum == 12) return 11;
				if (groupNum == 13) return 8;
				if (groupNum == 14) return 5;
				if (groupNum == 15) return 4;
				if (groupNum == 16) return 3;
				if (groupNum == 17) return 2;
				if (groupNum == 18) return 1;
				else return 0;
			}

			if (totalKnownWords > 6000)
			{
				if (groupNum < 2) return 99;
				if (groupNum == 2) return 94;
				if (groupNum == 3) return 85;
				if (groupNum == 4) return 73;
				if (groupNum == 5) return 65;
				if (groupNum == 6) return 50;
				if (groupNum == 7) return 40;
				if (groupNum == 8) return 34;
				if (groupNum == 9) return 26;
				if (groupNum == 10) return 18;
				if (groupNum == 11) return 12;
				if (groupNum == 12) return 9;
				if (groupNum == 13) return 7;
				if (groupNum == 14) return 6;
				if (groupNum == 15) return 4;
				if (groupNum == 16) return 3;
				if (groupNum == 17) return 1;
				else return 0;
			}

			if (totalKnownWords > 5000)
			{
				if (groupNum < 2) return 99;
				if (groupNum == 2) return 95;
				if (groupNum == 3) return 86;
				if (groupNum == 4) return 65;
				if (groupNum == 5) return 51;
				if (groupNum == 6) return 41;
				if (groupNum == 7) return 32;
				if (groupNum == 8) return 23;
				if (groupNum == 9) return 17;
				if (groupNum == 10) return 12;
				if (groupNum == 11) return 9;
				if (groupNum == 12) return 7;
				if (groupNum == 13) return 5;
				if (groupNum == 14) return 4;
				if (groupNum == 15) return 3;
				if (groupNum == 16) return 2;
				if (groupNum == 17) return 1;
				else return 0;
			}

			if (totalKnownWords > 4000)
			{
				if (groupNum < 2) return 99;
				if (groupNum == 2) return 86;
				if (groupNum == 3) return 71;
				if (groupNum == 4) return 52;
				if (groupNum == 5) return 39;
				if (groupNum == 6) return 32;
				if (groupNum == 7) return 23;
				if (groupNum == 8) return 17;
				if (groupNum == 9) return 11;
				if (groupNum == 10) return 9;
				if (groupNum == 11) return 8;
				if (groupNum == 12) return 6;
				if (groupNum == 13) return 3;
				if (groupNum == 14) return 2;
				if (groupNum == 15) return 1;
				else return 0;
			}

			if (totalKnownWords > 3000)
			{
				if (groupNum < 2) return 90;
				if (groupNum == 2) return 78;
				if (groupNum == 3) return 50;
				if (groupNum == 4) return 37;
				if (groupNum == 5) return 29;
				if (groupNum == 6) return 19;
				if (groupNum == 7) return 14;
				if (groupNum == 8) return 9;
				if (groupNum == 9) return 7;
				if (groupNum == 10) return 6;
				if (groupNum == 11) return 7;
				if (groupNum == 12) return 3;
				if (groupNum == 13) return 2;
				if (groupNum == 14) return 1;
				else return 0;
			}

			if (totalKnownWords > 2000)
			{
				if (groupNum < 2) return 80;
				if (groupNum == 2) return 60;
				if (groupNum == 3) return 30;
				if (groupNum == 4) return 20;
				if (groupNum == 5) return 10;
				if (groupNum == 6) return 5;
				if (groupNum == 7) return 2;
				if (groupNum == 8) return 1;
				else return 0;
			}

			if (totalKnownWords > 1000)
			{
				if (groupNum < 2) return 70;
				if (groupNum == 2) return 30;
				if (groupNum == 3) return 9;
				if (groupNum == 4) return 7;
				if (groupNum == 5) return 2;
				if (groupNum == 6) return 1;
				else return 0;
			}

			// With a total of 1000 known words or fewer, every band is expected to be fully
			// unknown.
			return 0; // For now; this seems to make sense
		}
	}
}
