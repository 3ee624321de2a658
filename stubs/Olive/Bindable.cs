// Stand-in for Olive's bindable values (IBindable, Bindable, Bindable<T>, TwoWayBindable<T>,
// BindableCollection<T>): a value that tells its listeners when it changes, and values derived from it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Olive
{
    /// <summary>Anything a view can bind to: it has a current value and raises Changed.</summary>
    public interface IBindable
    {
        event Action Changed;
        object GetValue();
    }

    public abstract class Bindable : IBindable
    {
        public event Action Changed;

        protected void OnChanged() => Changed?.Invoke();

        public abstract object GetValue();

        /// <summary>Re-evaluates a derived value and raises Changed.</summary>
        public virtual void Refresh() => OnChanged();

        Dictionary<(System.Reflection.MethodInfo, object, Type), object> Derivations;

        /// <summary>What the same expression (the same lambda on the same target) derives from this value is made once,
        /// so that Refresh and RefreshOn on a derived property reach the copy that views are bound to.</summary>
        internal TDerived Derive<TDerived>(Delegate expression, Func<TDerived> create)
        {
            lock (this)
            {
                Derivations ??= new();
                var key = (expression?.Method, expression?.Target, typeof(TDerived));
                if (!Derivations.TryGetValue(key, out var result)) Derivations[key] = result = create();
                return (TDerived)result;
            }
        }
    }

    public class Bindable<TValue> : Bindable
    {
        TValue value;
        Func<TValue> Evaluator;

        public Bindable() { }

        public Bindable(TValue value) => this.value = value;

        public TValue Value { get => value; set => Set(value); }

        public override object GetValue() => Value;

        /// <summary>Sets the value and raises Changed, also when it is the same value again.</summary>
        public virtual void Set(TValue value)
        {
            this.value = value;
            OnChanged();
        }

        public override void Refresh()
        {
            if (Evaluator != null) value = Evaluator();
            OnChanged();
        }

        /// <summary>Takes its value from the source, converted, now and whenever the source changes.</summary>
        public Bindable<TValue> Bind<TSource>(Bindable<TSource> source, Func<TSource, TValue> convert)
        {
            Set(convert(source.Value));
            source.Changed += () => Set(convert(source.Value));
            return this;
        }

        /// <summary>Refreshes this value whenever any of the given ones changes.</summary>
        public Bindable<TValue> RefreshOn(params IBindable[] sources)
        {
            foreach (var source in sources) source.Changed += Refresh;
            return this;
        }

        /// <summary>A value computed from this one, kept up to date when this one changes.</summary>
        public Bindable<TResult> Get<TResult>(Func<TValue, TResult> expression)
            => Derive(expression, () => Bindable<TResult>.Derived(this, () => Apply(expression)));

        /// <summary>The expression on the current value; while the value is still null (not set yet),
        /// an expression that cannot take null gives the default.</summary>
        TResult Apply<TResult>(Func<TValue, TResult> expression)
        {
            var current = Value;
            try { return expression(current); }
            catch (NullReferenceException) when (current is null) { return default; }
        }

        Dictionary<(object, Type), object> DerivedByKey;

        /// <summary>Like Get(expression), but made once per key: asking again with the same key gives the same derived value.</summary>
        public Bindable<TResult> Get<TResult>(object key, Func<TValue, TResult> expression)
        {
            lock (this)
            {
                DerivedByKey ??= new();
                if (DerivedByKey.TryGetValue((key, typeof(TResult)), out var existing)) return (Bindable<TResult>)existing;
                var result = Get(expression);
                DerivedByKey[(key, typeof(TResult))] = result;
                return result;
            }
        }

        /// <summary>Like Get(expression), made once per call site (or per the key given in its place).</summary>
        public Bindable<TResult> Get<TResult>(Func<TValue, TResult> expression, string callerFile, int callerLine = 0)
            => Get((callerFile, callerLine), expression);

        /// <summary>A collection computed from this value, kept up to date when this one changes.</summary>
        public BindableCollection<TResult> Get<TResult>(Func<TValue, IEnumerable<TResult>> expression)
            => Derive(expression, () => BindableCollection<TResult>.From(this, () => Apply(expression)));

        internal static Bindable<TValue> Derived(IBindable source, Func<TValue> evaluate)
        {
            var result = new Bindable<TValue> { Evaluator = evaluate, value = evaluate() };
            source.Changed += result.Refresh;
            return result;
        }

        public static implicit operator Bindable<TValue>(TValue value) => new(value);

        public static implicit operator TValue(Bindable<TValue> bindable) => bindable is null ? default : bindable.Value;

        /// <summary>Compares the current value with the given one.</summary>
        public static bool operator ==(Bindable<TValue> bindable, TValue value)
            => bindable is null ? value is null : EqualityComparer<TValue>.Default.Equals(bindable.Value, value);

        public static bool operator !=(Bindable<TValue> bindable, TValue value) => !(bindable == value);

        public override bool Equals(object obj) => ReferenceEquals(this, obj);

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => Value?.ToString();
    }

    /// <summary>A bindable value that views also write back to (e.g. the text of an input).</summary>
    public class TwoWayBindable<TValue> : Bindable<TValue>
    {
        public TwoWayBindable() { }
        public TwoWayBindable(TValue value) : base(value) { }
    }

    /// <summary>A bindable list of items: changing the list raises Changed.</summary>
    public class BindableCollection<T> : Bindable, IEnumerable<T>
    {
        readonly object SyncLock = new();
        List<T> Items = new();
        Func<IEnumerable<T>> Evaluate;

        public BindableCollection() { }

        public BindableCollection(IEnumerable<T> items) => Items = items.OrEmpty().ToList();

        internal static BindableCollection<T> From(IBindable source, Func<IEnumerable<T>> evaluate)
        {
            var result = new BindableCollection<T> { Evaluate = evaluate };
            result.Items = evaluate().OrEmpty().ToList();
            source.Changed += result.Refresh;
            return result;
        }

        /// <summary>A snapshot of the items.</summary>
        public List<T> Value { get { lock (SyncLock) return Items.ToList(); } }

        public override object GetValue() => Value;

        public int Count { get { lock (SyncLock) return Items.Count; } }

        public void Set(IEnumerable<T> items) => Replace(items);

        public void Replace(IEnumerable<T> items)
        {
            var list = items.OrEmpty().ToList();
            lock (SyncLock) Items = list;
            OnChanged();
        }

        public void Add(T item) { lock (SyncLock) Items.Add(item); OnChanged(); }

        public void AddRange(IEnumerable<T> items) { lock (SyncLock) Items.AddRange(items.OrEmpty()); OnChanged(); }

        public void Insert(int index, T item) { lock (SyncLock) Items.Insert(index, item); OnChanged(); }

        public bool Remove(T item)
        {
            bool result;
            lock (SyncLock) result = Items.Remove(item);
            if (result) OnChanged();
            return result;
        }

        public void Clear() { lock (SyncLock) Items.Clear(); OnChanged(); }

        public bool Contains(T item) { lock (SyncLock) return Items.Contains(item); }

        public int IndexOf(T item) { lock (SyncLock) return Items.IndexOf(item); }

        public override void Refresh()
        {
            if (Evaluate != null) { var list = Evaluate().OrEmpty().ToList(); lock (SyncLock) Items = list; }
            OnChanged();
        }

        public BindableCollection<T> RefreshOn(params IBindable[] sources)
        {
            foreach (var source in sources) source.Changed += Refresh;
            return this;
        }

        public Bindable<TResult> Get<TResult>(Func<List<T>, TResult> expression)
            => Derive(expression, () => Bindable<TResult>.Derived(this, () => expression(Value)));

        public BindableCollection<TResult> Get<TResult>(Func<List<T>, IEnumerable<TResult>> expression)
            => Derive(expression, () => BindableCollection<TResult>.From(this, () => expression(Value)));

        public IEnumerator<T> GetEnumerator() => Value.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        // A derived value whose expression returns an array or list is a collection too.
        public static implicit operator BindableCollection<T>(Bindable<T[]> source) => source?.Derive(null, () => From(source, () => source.Value));

        public static implicit operator BindableCollection<T>(Bindable<List<T>> source) => source?.Derive(null, () => From(source, () => source.Value));

        public override string ToString() => Value.ToString(", ");
    }

    public static class BindableExtensions
    {
        /// <summary>A collection computed from a bindable value, named with both types.</summary>
        public static BindableCollection<TResult> Get<TSource, TResult>(this Bindable<TSource> source, Func<TSource, IEnumerable<TResult>> expression)
            => source.Get(expression);
    }
}
