/*
 * Stores small typed values as text files in the Flag directory, one file per name, and a flag
 * counts as set only while its file exists. FlagFile handles the file and the locking, and each
 * subclass only converts its value to and from text. If a value serializes to empty text, its file
 * is deleted instead of written.
 */
using System;
using System.IO;
using System.Linq;
using Olive;

namespace Domain
{
    abstract class Flag<TValue>
    {
        public abstract bool IsSet();
        public abstract TValue Value();
        public abstract void Set(TValue value);
    }

    abstract class FlagFile<TValue> : Flag<TValue>
    {
        readonly FileInfo File;

        protected FlagFile(string name, string suffix = null)
        {
            // A null suffix puts the file straight in the Flag directory. Otherwise the suffix is
            // a subfolder: name "Intro" with suffix "42" gives 42/Intro.txt.
            var path = Path.Combine(suffix.OrEmpty(), name.ToSafeFileName('-') + ".txt");
            File = StorageManager.Flag.GetFile(path);
        }

        protected abstract TValue Deserialize(string rawValue);
        protected abstract string Serialize(TValue value);

        /// <summary>
        /// This lock belongs to one instance, so two instances with the same name do not block each
        /// other.
        /// </summary>
        readonly object SyncLock = new();

        public override bool IsSet()
        {
            lock (SyncLock) return File.Exists;
        }

        public override TValue Value()
        {
            // A missing file gives default: 0, false, null or DateTime.MinValue. That is why
            // MultiFlagFile guards with ?. and OrEmpty.
            if (!IsSet()) return default;
            lock (SyncLock) return Deserialize(File.ReadAllText());
        }

        public override void Set(TValue value)
        {
            var serialized = Serialize(value);
            // Without this, a null string or an empty array would leave an empty file, and IsSet
            // would still report true.
            if (serialized.IsEmpty())
            {
                Delete();
                return;
            }

            lock (SyncLock) File.WriteAllText(serialized);
        }

        public void Delete()
        {
            if (!IsSet()) return;
            lock (SyncLock) File.Delete();
        }
    }

    class StringFlagFile : FlagFile<string>
    {
        public StringFlagFile(string name, string suffix = null) : base(name, suffix)
        {
        }

        protected override string Deserialize(string rawValue) => rawValue;

        protected override string Serialize(string value) => value;
    }

    class Int32FlagFile : FlagFile<int>
    {
        public Int32FlagFile(string name, string suffix = null) : base(name, suffix)
        {
        }

        protected override int Deserialize(string rawValue) => rawValue.FastToIntOrNull().GetValueOrDefault();

        protected override string Serialize(int value) => value.ToString();
    }

    class BoolFlagFile : FlagFile<bool>
    {
        public static BoolFlagFile Of(string name, string suffix = null) => new(name, suffix);
        public BoolFlagFile(string name, string suffix = null) : base(name, suffix)
        {
        }

        public void Set() => Set(true);

        protected override bool Deserialize(string rawValue)
        {
            if (rawValue.IsEmpty()) return false;
            // If the text does not convert to a bool, any non-blank text counts as true.
            return rawValue.To<bool?>() ?? rawValue.HasValue();
        }

        protected override string Serialize(bool value) => value.ToString();
    }

    class DateTimeFlagFile : FlagFile<DateTime>
    {
        public DateTimeFlagFile(string name, string suffix = null) : base(name, suffix)
        {
        }

        protected override DateTime Deserialize(string rawValue)
        {
            if (rawValue.IsEmpty()) return DateTime.MinValue;
            // The value is rebuilt from ticks alone, so its Kind is not kept: a UTC value reads
            // back as Unspecified.
            return new DateTime(rawValue.To<long>());
        }

        protected override string Serialize(DateTime value) => value.Ticks.ToString();
    }

    class MultiFlagFile : FlagFile<string[]>
    {
        public MultiFlagFile(string name, string suffix = null) : base(name, suffix)
        {
        }

        public int Length => Value()?.Length ?? 0;

        /// <summary>
        /// The item moves to the front and any earlier copy is removed, so ["b","a"] with Add("a")
        /// becomes ["a","b"].
        /// </summary>
        public virtual void Add(string item) => Set(Value().OrEmpty().Except(item).Prepend(item).ToArray());

        public void Add(Word word) => Add(word.ID.ToString());

        /// <summary>
        /// The split on '|' means an item that contains '|' reads back as several items.
        /// </summary>
        protected override string[] Deserialize(string rawValue) => rawValue.OrEmpty().Split('|').Trim().ToArray();

        protected override string Serialize(string[] value) => value.OrEmpty().Distinct().ToString("|");
    }
}
