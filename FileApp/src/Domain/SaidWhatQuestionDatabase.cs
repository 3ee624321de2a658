/*
 * Restricts game questions to words listed in Confusing.txt, where each line is an id followed by
 * comma-separated entries; the file is read once and cached.
 */
using System.Collections.Generic;
using System.Linq;

namespace Domain
{
	public class SaidWhatQuestionDatabase : GameQuestionDatabase
	{
		static Dictionary<int, string[]> UsableWords;

		internal static Dictionary<int, string[]> GetUsableWords()
		{

			// The unlocked check skips the lock once loaded; the second check inside the lock
			// stops a waiting thread from reading the file again.
			if (UsableWords != null)
				return UsableWords;

			lock (SyncLock)
			{
				if (UsableWords != null)
					return UsableWords;

				// A repeated id on two lines would make ToDictionary throw.
				UsableWords = Zebble.Device.IO.File("Confusing.txt")
						.ReadAllText()
						.ToLines()
						.Trim()
						.Select(v => v.Split(','))
						.ToDictionary(x => x[0].ToInt(), x => x.ExceptFirst(1).ToArray());

				return UsableWords;
			}
		}

		static object SyncLock = new object();

		protected override bool IsUsable(Word word) => GetUsableWords().ContainsKey(word.ID);
	}
}
