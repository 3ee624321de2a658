/*
 * Persists a flag list of progress items and raises ProgressChanged on every addition; each 100
 * items earn a heart and reset the list.
 */
using System;

namespace Domain
{
    public class Progress : MultiFlagFile
    {
        public Progress() : base("progress") { }

        public static event Action ProgressChanged;

        public override void Add(string item)
        {
            base.Add(item);

            ProgressChanged?.Invoke();

            // Once the list reaches 100 items, a Discover heart is earned and the file is deleted,
            // which starts the count from empty again.
            if (Length < 100)
                return;

            HeartTransaction.EarnRepetitive(HeartTransaction.Discover);
            Delete();
        }
    }
}
