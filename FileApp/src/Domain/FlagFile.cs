/*
 * Stores an on/off flag as the existence of a text file whose name is built from the given name;
 * Set writes the file and Set(false) deletes it.
 */
using System.IO;
using Zebble;

namespace Domain
{
    class FlagFile
    {
        FileInfo File;

        public static FlagFile Of(string name) => new()
        {
            File = Device.IO.File(name.ToSafeFileName('-') + ".txt")
        };

        internal bool IsSet() => File.Exists();
        internal void Set(bool set = true)
        {
            if (set) File.WriteAllText("OK");
            else File.Delete();
        }
    }
}
