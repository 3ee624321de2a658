// Stand-in for Olive's ConcurrentList<T>: a list that many threads may use at once (every call locks;
// enumerating walks a snapshot).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Olive
{
    public class ConcurrentList<T> : IList<T>
    {
        readonly List<T> Items = new();

        public ConcurrentList() { }

        public ConcurrentList(IEnumerable<T> items) => Items.AddRange(items);

        public T this[int index]
        {
            get { lock (Items) return Items[index]; }
            set { lock (Items) Items[index] = value; }
        }

        public int Count { get { lock (Items) return Items.Count; } }

        public bool IsReadOnly => false;

        public void Add(T item) { lock (Items) Items.Add(item); }

        public void AddRange(IEnumerable<T> items) { var list = items.ToList(); lock (Items) Items.AddRange(list); }

        public void Insert(int index, T item) { lock (Items) Items.Insert(index, item); }

        public bool Remove(T item) { lock (Items) return Items.Remove(item); }

        public void RemoveAt(int index) { lock (Items) Items.RemoveAt(index); }

        public int RemoveWhere(System.Func<T, bool> criteria) { lock (Items) return Items.RemoveAll(x => criteria(x)); }

        public void Clear() { lock (Items) Items.Clear(); }

        public bool Contains(T item) { lock (Items) return Items.Contains(item); }

        public int IndexOf(T item) { lock (Items) return Items.IndexOf(item); }

        public void CopyTo(T[] array, int arrayIndex) { lock (Items) Items.CopyTo(array, arrayIndex); }

        public IEnumerator<T> GetEnumerator() { lock (Items) return Items.ToList().GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
