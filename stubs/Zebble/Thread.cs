// Stand-in for Zebble's Thread: UI work runs on one dispatcher thread (a dedicated thread with a queue), pool work on the thread pool.
namespace Zebble
{
    using System;
    using System.Collections.Concurrent;
    using System.Threading;
    using System.Threading.Tasks;

    public static partial class Thread
    {
        public static readonly UIDispatcher UI = new();
        public static readonly PoolRunner Pool = new();

        /// <summary>One dedicated thread that runs the queued UI work in order; awaits inside it resume on it.</summary>
        public sealed class UIDispatcher
        {
            readonly BlockingCollection<(SendOrPostCallback Callback, object State)> queue = new();
            readonly System.Threading.Thread thread;

            internal UIDispatcher()
            {
                thread = new System.Threading.Thread(Loop) { IsBackground = true, Name = "UI" };
                thread.Start();
            }

            public bool IsRunning() => System.Threading.Thread.CurrentThread == thread;

            void Loop()
            {
                SynchronizationContext.SetSynchronizationContext(new Context(this));
                foreach (var (callback, state) in queue.GetConsumingEnumerable())
                {
                    try { callback(state); }
                    catch (Exception ex) { Console.Error.WriteLine("UI thread error: " + ex); }
                }
            }

            internal void Enqueue(SendOrPostCallback callback, object state) => queue.Add((callback, state));

            public void Post(Action action) => Enqueue(_ => action(), null);

            public void Post(Func<Task> action) => Enqueue(_ => action(), null);

            public Task Run(Action action) => Run(() => { action(); return Task.CompletedTask; });

            public Task Run(Func<Task> action) => Run<bool>(async () => { await action(); return true; });

            public Task<T> Run<T>(Func<T> function) => Run(() => Task.FromResult(function()));

            /// <summary>Runs the work on the UI thread (at once when already on it) and completes when the work does.</summary>
            public Task<T> Run<T>(Func<Task<T>> function)
            {
                if (IsRunning()) return function();
                var source = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
                Enqueue(async _ =>
                {
                    try { source.SetResult(await function()); }
                    catch (Exception ex) { source.SetException(ex); }
                }, null);
                return source.Task;
            }

            public void RunAction(Action action) => Run(action).GetAwaiter().GetResult();

            /// <summary>On the UI thread, runs its queued work until the task completes, so that work which waits there
            /// for the user (e.g. a dialog's answer) lets the user's taps be handled meanwhile. Elsewhere it only waits.</summary>
            public void RunQueuedWorkUntil(Task task)
            {
                if (!IsRunning()) { task.Wait(); return; }
                while (!task.IsCompleted)
                {
                    if (!queue.TryTake(out var work, 20)) continue;
                    try { work.Callback(work.State); }
                    catch (Exception ex) { Console.Error.WriteLine("UI thread error: " + ex); }
                }
            }

            sealed class Context : SynchronizationContext
            {
                readonly UIDispatcher dispatcher;
                public Context(UIDispatcher dispatcher) => this.dispatcher = dispatcher;
                public override void Post(SendOrPostCallback d, object state) => dispatcher.Enqueue(d, state);
                public override void Send(SendOrPostCallback d, object state)
                {
                    if (dispatcher.IsRunning()) d(state);
                    else dispatcher.Run(() => d(state)).GetAwaiter().GetResult();
                }
                public override SynchronizationContext CreateCopy() => this;
            }
        }

        /// <summary>Runs work on the .NET thread pool.</summary>
        public sealed class PoolRunner
        {
            internal PoolRunner() { }

            public Task Run(Action action) => Task.Run(action);
            public Task Run(Func<Task> action) => Task.Run(action);
            public Task<T> Run<T>(Func<T> function) => Task.Run(function);
            public Task<T> Run<T>(Func<Task<T>> function) => Task.Run(function);
            public Task RunOnNewThread(Func<Task> action) => Task.Factory.StartNew(action, TaskCreationOptions.LongRunning).Unwrap();
            public Task<T> RunOnNewThread<T>(Func<Task<T>> function) => Task.Factory.StartNew(function, TaskCreationOptions.LongRunning).Unwrap();
            public Task RunOnNewThread(Action action) => RunActionOnNewThread(action);
            public Task RunActionOnNewThread(Action action) => Task.Factory.StartNew(action, TaskCreationOptions.LongRunning);
        }
    }
}
