/*
 * Holds the translations of one word, each linked to the ids of the senses it applies to. Parse
 * reads a line of entries separated by commas or semicolons, each shaped as "translation|id1:id2",
 * and drops entries whose translation holds digits or listed symbols. Item.ToString writes each
 * entry back in that shape.
 */
namespace Domain;

using Olive;
using System;
using System.Collections.Generic;
using System.Linq;

public class WordTranslations
{
	public readonly List<Item> Items = new();

	public static readonly WordTranslations Empty = new();

	static HashSet<char> IrrelevantCharacters = new[] { '<', '>', '?', '+', '$', '|', ':', ';', '\\', '/', '*', '!', '`', '~', '#', '.', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' }.ToHashSet();

	public static bool IsIrrelevant(string text)
	{
		if (text.Any(char.IsDigit)) return true;
		return text.Any(IrrelevantCharacters.Contains);
	}

	/// <summary>
	/// A new translation is inserted at the front with no senses, so recent additions list first.
	/// </summary>
	public Item GetOrAdd(string translation)
	{
		var result = Items.FirstOrDefault(x => x.Translation == translation);

		if (result == null)
		{
			result = new Item { Translation = translation, SenseIds = Array.Empty<string>() };
			Items.Insert(0, result);
		}

		return result;
	}

	internal string[] For(WordSense sense) => For(sense.ID);

	internal string[] For(string senseId) => Items.Where(v => v.SenseIds.Contains(senseId)).Select(v => v.Translation).ToArray();

	internal string[] All() => Items.Select(v => v.Translation).Distinct().ToArray();

	internal static WordTranslations Parse(string line)
	{
		var result = new WordTranslations();

		// For example, "casa|s1:s2; hogar" gives "casa" with senses s1 and s2, and "hogar" with a
		// single empty sense id, because an empty string split on ':' yields one empty part.
		foreach (var part in line.OrEmpty().Split(',', ';').Trim())
		{
			var pieces = part.Split(new[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			if (IsIrrelevant(pieces[0])) continue;

			result.Items.Add(new Item
			{
				Translation = pieces.First(),
				SenseIds = pieces.ExceptFirst(1).FirstOrDefault().OrEmpty().Split(':').ToArray()
			});
		}

		return result;
	}

	public override string ToString() => Items.ToString(",");

	public class Item
	{
		public string Translation;
		public string[] SenseIds;

		public bool Selects(string senseId) => SenseIds.Contains(senseId);

		public void Link(WordSense sense) => Link(sense.ID);

		/// <summary>
		/// Distinct keeps linking idempotent: linking the same id twice stores it once.
		/// </summary>
		public void Link(string senseId) => SenseIds = SenseIds.Concat(senseId).Distinct().ToArray();

		public void UnLink(WordSense sense) => SenseIds = SenseIds.Except(sense.ID).ToArray();

		public override string ToString() => Translation + SenseIds.ToString(":").WithPrefix("|");
	}
}
