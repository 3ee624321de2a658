/*
 * Typed flag files that turn one stored string into an int, bool, DateTime, string list or dated
 * word-ID list. Each FlagFile subclass supplies Deserialize and Serialize for its type.
 * LearnLaterFlagFile keeps the raw string, and its constructor reads today's word IDs into
 * WordsId.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Olive;

namespace Domain;

public class Int32FlagFile : FlagFile<int>
{
    public Int32FlagFile(string name, string suffix = null) : base(name, suffix) { }

    protected override int Deserialize(string rawValue) => rawValue.FastToIntOrNull() ?? 0;

    protected override string Serialize(int value) => value.ToString();
}

public class BoolFlagFile : FlagFile<bool>
{
    public static BoolFlagFile Of(string name, string suffix = null) => new(name, suffix);

    public BoolFlagFile(string name, string suffix = null) : base(name, suffix) { }

    /// <summary>
    /// Sets the flag to true.
    /// </summary>
    public void Set() => Set(true);

    /// <summary>
    /// Empty text reads as false. Otherwise a parsed bool is used, and any other non-empty text
    /// counts as true.
    /// </summary>
    protected override bool Deserialize(string rawValue) => !rawValue.IsEmpty() && (rawValue.To<bool?>() ?? rawValue.HasValue());

    protected override string Serialize(bool value) => value.ToString();
}

public class DateTimeFlagFile : FlagFile<DateTime>
{
    public DateTimeFlagFile(string name, string suffix = null) : base(name, suffix) { }

    /// <summary>
    /// Stored as ticks, so the value round-trips exactly. An empty value reads as
    /// DateTime.MinValue.
    /// </summary>
    protected override DateTime Deserialize(string rawValue) => rawValue.IsEmpty() ? DateTime.MinValue : new DateTime(rawValue.To<long>());

    protected override string Serialize(DateTime value) => value.Ticks.ToString();
}

public class MultiFlagFile : FlagFile<string[]>
{
    public MultiFlagFile(string name, string suffix = null) : base(name, suffix) { }

    public int Length => Value()?.Length ?? 0;

    /// <summary>
    /// Removes any earlier copy before putting the item first, so the newest item leads and none
    /// repeats: ["a","b"] plus "b" gives ["b","a"].
    /// </summary>
    public virtual void Add(string item) => Set(Value().OrEmpty().Except(item).Prepend(item).ToArray());

    public void Add(Word word) => Add(word.ID.ToString());

    /// <summary>
    /// Values are kept as a single '|'-joined string, and each value is trimmed on reading.
    /// </summary>
    protected override string[] Deserialize(string rawValue) => rawValue.OrEmpty().Split('|').Trim().ToArray();

    protected override string Serialize(string[] value) => value.OrEmpty().Distinct().ToString("|");
}

public class LearnLaterFlagFile : StringFlagFile
{
    private readonly string Today;
    public int[] WordsId;

    /// <summary>
    /// The stored form is "yyyyMMdd|id,id,...". WordsId is filled only when the stored date is
    /// today and the list is non-empty, so a list from another day is not loaded.
    /// </summary>
    public LearnLaterFlagFile(string name, string suffix = null) : base(name, suffix)
    {
        Today = DateTime.Today.ToString("yyyyMMdd");
        if (!IsSet()) return;
        var values = Value().Split("|");
        if (values.Count() != 2) return;
        if (values[0] != Today) return;
        if (values[1].IsEmpty()) return;
        WordsId = Value().Split("|")[1].Split(",").Select(int.Parse).ToArray();
    }

    public void AddToData(int wordId)
    {
        // Or supplies a one-item array when nothing was loaded. Except and Append move an ID that
        // is already present to the end: [3,5] plus 3 gives [5,3]. Writing today's date replaces a
        // list from any earlier day.
        WordsId = WordsId.Or(new[] { wordId }).Except(wordId).Append(wordId).ToArray();
        Set(Today + "|" + WordsId.ToString(","));
    }

    /// <summary>
    /// Clears the in-memory list as well, so a later AddToData starts from empty rather than from
    /// the deleted IDs.
    /// </summary>
    public override void Delete()
    {
        WordsId = [];
        base.Delete();
    }
}
