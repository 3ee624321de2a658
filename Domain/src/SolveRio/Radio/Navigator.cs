/*
 * A cursor over a list that can keep growing. Current reads the item at the index, or the default
 * when the index is out of range, and Previous never goes below zero. Completed is true once the
 * index reaches the last item, so an empty list counts as completed at once.
 */
using Olive;
using System.Collections.Generic;
using System.Linq;

namespace SolveRio.Radio
{
    class Navigator<T>
    {
        private List<T> Items = new List<T>();
        private int CurrentIndex = 0;

        public bool Repeats = false;

        public T Current => Items.ElementAtOrDefault(CurrentIndex);

        public void Add(T item) => Items.Add(item);

        public bool Next()
        {
            if (Completed())
            {
                // Setting -1 lets the increment below land on 0, wrapping to the first item; with
                // 3 items at index 2, Next moves to index 0.
                if (Repeats) CurrentIndex = -1;
                else return false;
            }
            CurrentIndex += 1;
            return true;
        }

        internal void Previous()
        {
            if (CurrentIndex == 0) return;
            CurrentIndex -= 1;
        }

        public bool Completed() => CurrentIndex >= Items.Count - 1;

        internal void Reset() => CurrentIndex = 0;

        public override string ToString() => $"{CurrentIndex + 1} of {Items.Count}";
    }
}
