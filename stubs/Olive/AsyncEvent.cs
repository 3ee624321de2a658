// Stand-in for Olive's AsyncEvent and AsyncEvent<T>: an event whose handlers may be async; Raise
// runs them one after another and completes when the last one has. AsyncEvent<T> is an AsyncEvent
// too, so a handler without the argument can handle it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace Olive
{
    public class AsyncEvent
    {
        class Handler
        {
            public Delegate Key;
            public Func<object, Task> Run;
        }

        readonly List<Handler> Handlers = new();

        public AsyncEvent(string name = null) => Name = name;

        /// <summary>The name given at creation, for logs.</summary>
        public string Name { get; }

        /// <summary>Raised (synchronously) on every Raise, before the handlers run.</summary>
        public event Action Event;

        public bool IsHandled() { lock (Handlers) return Handlers.Any(); }

        protected void Add(Delegate key, Func<object, Task> run, int? index = null)
        {
            var handler = new Handler { Key = key, Run = run };
            lock (Handlers)
            {
                if (index is int at) Handlers.Insert(Math.Max(0, Math.Min(at, Handlers.Count)), handler);
                else Handlers.Add(handler);
            }
        }

        protected void Remove(Delegate key)
        {
            lock (Handlers) Handlers.RemoveAll(x => Equals(x.Key, key));
        }

        protected static Func<object, Task> Run(Action handler) => _ => { handler(); return Task.CompletedTask; };

        protected static Func<object, Task> Run(Func<Task> handler) => _ => handler();

        public AsyncEvent Handle(Func<Task> handler, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
        {
            Add(handler, Run(handler));
            return this;
        }

        public AsyncEvent Handle(Action handler, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
        {
            Add(handler, Run(handler));
            return this;
        }

        /// <summary>Handles the event with a plain (not async) action.</summary>
        public AsyncEvent HandleWith(Action handler, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
            => Handle(handler, callerFile, callerLine);

        /// <summary>Adds the handler at the given position among the others, so it runs before those after it.</summary>
        public AsyncEvent InsertHandler(Func<Task> handler, int index, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
        {
            Add(handler, Run(handler), index);
            return this;
        }

        public AsyncEvent InsertHandler(Action handler, int index, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
        {
            Add(handler, Run(handler), index);
            return this;
        }

        public AsyncEvent RemoveHandler(Func<Task> handler) { Remove(handler); return this; }

        public AsyncEvent RemoveActionHandler(Action handler) { Remove(handler); return this; }

        public void ClearHandlers()
        {
            lock (Handlers) Handlers.Clear();
        }

        protected virtual void OnRaising(object args) => Event?.Invoke();

        protected async Task RaiseWith(object args)
        {
            OnRaising(args);
            Handler[] handlers;
            lock (Handlers) handlers = Handlers.ToArray();
            foreach (var handler in handlers)
                await (handler.Run(args) ?? Task.CompletedTask);
        }

        public Task Raise() => RaiseWith(null);
    }

    public class AsyncEvent<T> : AsyncEvent
    {
        public AsyncEvent(string name = null) : base(name) { }

        /// <summary>Raised (synchronously) with the argument on every Raise, before the handlers run.</summary>
        public event Action<T> FullEvent;

        protected override void OnRaising(object args)
        {
            base.OnRaising(args);
            FullEvent?.Invoke(Arg(args));
        }

        static T Arg(object args) => args is T value ? value : default;

        static Func<object, Task> Run(Func<T, Task> handler) => x => handler(Arg(x));

        static Func<object, Task> Run(Action<T> handler) => x => { handler(Arg(x)); return Task.CompletedTask; };

        public AsyncEvent<T> Handle(Func<T, Task> handler, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
        {
            Add(handler, Run(handler));
            return this;
        }

        public AsyncEvent<T> Handle(Action<T> handler, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
        {
            Add(handler, Run(handler));
            return this;
        }

        public new AsyncEvent<T> Handle(Func<Task> handler, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
        {
            base.Handle(handler, callerFile, callerLine);
            return this;
        }

        public new AsyncEvent<T> Handle(Action handler, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
        {
            base.Handle(handler, callerFile, callerLine);
            return this;
        }

        public new AsyncEvent<T> HandleWith(Action handler, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
            => Handle(handler, callerFile, callerLine);

        public AsyncEvent<T> InsertHandler(Func<T, Task> handler, int index, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
        {
            Add(handler, Run(handler), index);
            return this;
        }

        public AsyncEvent<T> InsertHandler(Action<T> handler, int index, [CallerFilePath] string callerFile = null, [CallerLineNumber] int callerLine = 0)
        {
            Add(handler, Run(handler), index);
            return this;
        }

        public AsyncEvent<T> RemoveHandler(Func<T, Task> handler) { Remove(handler); return this; }

        public AsyncEvent<T> RemoveHandler(Action<T> handler) { Remove(handler); return this; }

        public new AsyncEvent<T> RemoveHandler(Func<Task> handler) { Remove(handler); return this; }

        public new AsyncEvent<T> RemoveActionHandler(Action handler) { Remove(handler); return this; }

        public Task Raise(T args) => RaiseWith(args);
    }
}
