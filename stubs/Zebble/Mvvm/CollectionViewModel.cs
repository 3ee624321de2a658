// Stand-in for Zebble.Mvvm's CollectionViewModel<T>: a bindable list of item view models, built from the
// source values (each item's Source) or from the view models themselves, and kept up to date with its source.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Olive;

namespace Zebble.Mvvm
{
    public class CollectionViewModel<T> : IBindable, IEnumerable<T>
    {
        readonly object SyncLock = new();
        List<T> Items = new();
        Func<IEnumerable> Evaluate;

        public event Action Changed;

        public CollectionViewModel() { }

        public CollectionViewModel(IEnumerable items) => Items = ToItems(items);

        /// <summary>A collection that follows a bindable source: its values (or item view models) become the items.</summary>
        public static CollectionViewModel<T> From(IBindable source, Func<IEnumerable> evaluate)
        {
            var result = new CollectionViewModel<T> { Evaluate = evaluate };
            result.Items = result.ToItems(evaluate());
            source.Changed += result.Refresh;
            return result;
        }

        public static implicit operator CollectionViewModel<T>(Bindable source) =>
            source is null ? null : CollectionViewModelExtensions.Once(source, null, () => From(source, () => source.GetValue() as IEnumerable));

        /// <summary>A bindable collection of the same items, kept up to date with this one (for lists that show it).</summary>
        public static implicit operator BindableCollection<T>(CollectionViewModel<T> source)
        {
            if (source is null) return null;
            var result = new BindableCollection<T>(source.Value);
            source.Changed += () => result.Replace(source.Value);
            return result;
        }

        /// <summary>A snapshot of the items.</summary>
        public List<T> Value { get { lock (SyncLock) return Items.ToList(); } }

        public object GetValue() => Value;

        public int Count { get { lock (SyncLock) return Items.Count; } }

        public int IndexOf(T item) { lock (SyncLock) return Items.IndexOf(item); }

        public bool Contains(T item) { lock (SyncLock) return Items.Contains(item); }

        /// <summary>Replaces the items with the given view models, or with new view models of the given source values.</summary>
        public void Replace(IEnumerable items)
        {
            var list = ToItems(items);
            lock (SyncLock) Items = list;
            Changed?.Invoke();
        }

        public void Add(T item) { lock (SyncLock) Items.Add(item); Changed?.Invoke(); }

        public bool Remove(T item)
        {
            bool result;
            lock (SyncLock) result = Items.Remove(item);
            if (result) Changed?.Invoke();
            return result;
        }

        public void Clear() => Replace(Array.Empty<T>());

        public void Refresh()
        {
            if (Evaluate != null)
            {
                var list = ToItems(Evaluate());
                lock (SyncLock) Items = list;
            }

            Changed?.Invoke();
        }

        /// <summary>A value computed from the items (a list, so Count is at hand), kept up to date when they change.</summary>
        public Bindable<TResult> Get<TResult>(Func<List<T>, TResult> expression)
        {
            var result = new Bindable<TResult>(expression(Value));
            Changed += () => result.Set(expression(Value));
            return result;
        }

        public Bindable<TResult> Get<TResult>(Func<IEnumerable<T>, Bindable<TResult>> expression) =>
            Get<TResult>(x => { var value = expression(x); return value is null ? default : value.Value; });

        public CollectionViewModel<TResult> Get<TResult>(Func<IEnumerable<T>, IEnumerable<TResult>> expression) =>
            CollectionViewModel<TResult>.From(this, () => expression(Value));

        List<T> ToItems(IEnumerable values)
        {
            var old = Items;
            var result = new List<T>();
            foreach (var value in values ?? Array.Empty<T>())
            {
                if (value is T item) { result.Add(item); continue; }
                var kept = old.FirstOrDefault(x => x is IViewModelOf vm && Equals(vm.SourceValue, value));
                // A row kept for the same item takes it again, so what it works out from its source is worked out anew.
                if (kept is IViewModelOf row) row.SourceValue = value;
                result.Add(kept ?? CreateItem(value));
            }

            return result;
        }

        static T CreateItem(object source)
        {
            var result = (T)Activator.CreateInstance(typeof(T), nonPublic: true);
            if (result is IViewModelOf item) item.SourceValue = source;
            return result;
        }

        public IEnumerator<T> GetEnumerator() => Value.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public static class CollectionViewModelExtensions
    {
        /// <summary>Item view models of type TViewModel for the values that the expression makes of a collection's items.</summary>
        public static CollectionViewModel<TViewModel> Get<TSource, TValue, TViewModel>(this BindableCollection<TSource> source, Func<IEnumerable<TSource>, IEnumerable<TValue>> items)
            where TViewModel : ViewModel<TValue> =>
            Once(source, items, () => CollectionViewModel<TViewModel>.From(source, () => items(source.Value)?.ToList()));

        /// <summary>Item view models of type TViewModel for the values that a bindable value gives.</summary>
        public static CollectionViewModel<TViewModel> Get<TSource, TValue, TViewModel>(this Bindable<TSource> source, Func<TSource, IEnumerable<TValue>> items)
            where TViewModel : ViewModel<TValue> =>
            Once(source, items, () => CollectionViewModel<TViewModel>.From(source, () => items(source.Value)?.ToList()));

        static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, Dictionary<(System.Reflection.MethodInfo, object, Type), object>> Made = new();

        /// <summary>The item view models that the same expression (the same lambda on the same target) makes of a source are
        /// made once, so that what is done to them (such as marking one selected) reaches the ones on screen.</summary>
        internal static TResult Once<TResult>(object source, Delegate expression, Func<TResult> create)
        {
            var made = Made.GetOrCreateValue(source);
            lock (made)
            {
                var key = (expression?.Method, expression?.Target, typeof(TResult));
                if (!made.TryGetValue(key, out var result)) made[key] = result = create();
                return (TResult)result;
            }
        }
    }
}
