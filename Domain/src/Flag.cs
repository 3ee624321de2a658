/*
 * Stores a typed setting as a small text file under the flag storage folder and keeps an in-memory
 * copy of the last value read or written. Subclasses supply the string conversion. Setting a value
 * that serializes to empty deletes the file, so empty and unset are the same state. File access
 * goes through a per-instance lock.
 */
using Olive;
using Olive.Security;
using System.IO;

namespace Domain
{
    public abstract class Flag<TValue>
    {
        public abstract bool IsSet();
        public abstract TValue Value();
        public abstract void Set(TValue value);
    }

    public abstract class FlagFile<TValue> : Flag<TValue>
    {
        readonly object SyncLock = new object();
        readonly FileInfo File;
        object LatestValue;

        protected FlagFile(string name, string suffix = null)
        {
            // The name is made file-safe and given a .txt extension; an optional suffix becomes a
            // subfolder.
            var relativePath = Path.Combine(suffix.OrEmpty(), name.ToSafeFileName() + ".txt");
            File = StorageManager.Flag.GetFile(relativePath);
        }

        public override bool IsSet()
        {
            if (LatestValue != null) return true;

            lock (SyncLock) return File.Exists();
        }

        public override TValue Value()
        {
            // An unset flag gives default(TValue), for example null for StringFlagFile.
            if (!IsSet()) return default(TValue);

            // Once a value is cached, later reads skip the disk.
            if (LatestValue != null) return (TValue)LatestValue;

            lock (SyncLock) return (TValue)(LatestValue = Deserialize(File.ReadAllText()));
        }

        public override void Set(TValue value)
        {
            var serializedValue = Serialize(value);

            if (serializedValue.IsEmpty())
            {
                LatestValue = null;
                Delete();
                return;
            }

            LatestValue = value;

            lock (SyncLock)
                File.WriteAllText(serializedValue);
        }

        protected abstract TValue Deserialize(string rawValue);
        protected abstract string Serialize(TValue value);

        public virtual void Delete()
        {
            if (!IsSet()) return;

            lock (SyncLock)
                File.Delete();

            LatestValue = null;
        }
    }

    public class StringFlagFile : FlagFile<string>
    {
        public StringFlagFile(string name, string suffix = null) : base(name, suffix)
        {
        }

        protected override string Deserialize(string rawValue) => rawValue;
        protected override string Serialize(string value) => value;
    }
}
