/*
 * Keeps named text in the file state\<name>-v1.txt. Lines from the last save are cached in memory.
 * GetAllLines uses that cache when present and otherwise reads the file, giving an empty array
 * when the file is missing or unreadable.
 */
using System.IO;
using Zebble;

namespace Domain
{
    public class StateFile
    {
        string[] Lines;
        string Name;
        FileInfo File => Device.IO.File("state\\" + Name + "-v1.txt");

        public StateFile(string name) => Name = name;

        public void Save(string text)
        {
            Lines = text.OrEmpty().ToLines();
            File.WriteAllText(text);
        }

        /// <summary>
        /// A file read here does not fill Lines, so each call without a prior Save reads again.
        /// </summary>
        public string[] GetAllLines() => Lines ?? TryRead().OrEmpty().ToLines();

        public string TryRead()
        {
            if (!File.Exists) return null;
            try { return File.ReadAllText(); } catch { return null; }
        }

        /// <summary>
        /// Clears the cache as well, so later reads cannot return stale lines.
        /// </summary>
        public void Delete()
        {
            Lines = null;
            if (File.Exists) File.Delete();
        }
    }
}
