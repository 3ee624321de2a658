// Stand-in for Olive's extension methods on tasks (OliveExtensions): running in the background,
// continuations, awaiting many.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Olive
{
    public static partial class OliveExtensions
    {
        /// <summary>Lets the task run on without awaiting it; a failure is logged (with the description), not lost.</summary>
        public static void RunInParallel(this Task task, string description = null)
        {
            task?.ContinueWith(x => Log.For(typeof(OliveExtensions)).Error(x.Exception?.GetBaseException(), description),
                TaskContinuationOptions.OnlyOnFaulted);
        }

        public static Task OrCompleted(this Task task) => task ?? Task.CompletedTask;

        public static Task<T> OrCompleted<T>(this Task<T> task, T valueIfNull = default) => task ?? Task.FromResult(valueIfNull);

        /// <summary>The result of a task that has already completed (waits for it otherwise).</summary>
        public static T GetAlreadyCompletedResult<T>(this Task<T> task) => task == null ? default : task.GetAwaiter().GetResult();

        public static async Task Then(this Task task, Action next) { await task; next(); }

        public static async Task Then(this Task task, Func<Task> next) { await task; await next(); }

        public static async Task Then<T>(this Task<T> task, Action<T> next) => next(await task);

        public static async Task Then<T>(this Task<T> task, Func<T, Task> next) => await next(await task);

        public static Task<T[]> OrEmpty<T>(this Task<T[]> task) => task ?? Task.FromResult(Array.Empty<T>());

        public static async Task<IEnumerable<T>> Concat<T>(this Task<List<T>> task, T item) => (await task).Concat(item);

        public static async Task<List<T>> ToList<T>(this Task<IEnumerable<T>> task) => (await task).ToList();

        public static async Task<T[]> ToArray<T>(this Task<IEnumerable<T>> task) => (await task).ToArray();

        public static async Task<IEnumerable<T>> ExceptNull<T>(this Task<T[]> task) where T : class => (await task).ExceptNull();

        public static async Task<IEnumerable<T>> OrEmpty<T>(this Task<List<T>> task) => task == null ? Enumerable.Empty<T>() : (await task).OrEmpty();

        public static async Task<IEnumerable<T>> OrderBy<T, TKey>(this Task<IEnumerable<T>> task, Func<T, TKey> key) => (await task).OrderBy(key);

        public static Task AwaitAll(this IEnumerable<Task> tasks) => Task.WhenAll(tasks.OrEmpty().ExceptNull());

        public static Task<T[]> AwaitAll<T>(this IEnumerable<Task<T>> tasks) => Task.WhenAll(tasks.OrEmpty().ExceptNull());

        /// <summary>Runs the function on all items at once and waits for them all.</summary>
        public static Task AwaitAll<T>(this IEnumerable<T> items, Func<T, Task> action) => Task.WhenAll(items.OrEmpty().Select(action).ExceptNull());

        public static Task<TResult[]> AwaitAll<T, TResult>(this IEnumerable<T> items, Func<T, Task<TResult>> action) => Task.WhenAll(items.OrEmpty().Select(action));

        /// <summary>Runs the function on the items, at most the given number at a time.</summary>
        public static Task ForEachAsync<T>(this IEnumerable<T> items, int maxDegreeOfParallelism, Func<T, Task> action)
            => Parallel.ForEachAsync(items.OrEmpty(), new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, maxDegreeOfParallelism) },
                async (item, _) => await action(item));

        /// <summary>Runs the function on the items one after another.</summary>
        public static Task AwaitSequential<T>(this IEnumerable<T> items, Func<T, Task> action) => items.DoAsync(action);

        /// <summary>Runs an async function to its end on the calling thread and returns its result.</summary>
        public static T RunSync<T>(this TaskFactory factory, Func<Task<T>> work) => factory.StartNew(work).Unwrap().GetAwaiter().GetResult();

        public static void RunSync(this TaskFactory factory, Func<Task> work) => factory.StartNew(work).Unwrap().GetAwaiter().GetResult();

        public static T GetTargetOrDefault<T>(this WeakReference<T> reference) where T : class
            => reference != null && reference.TryGetTarget(out var target) ? target : null;
    }
}

/// <summary>Olive's Get on a task: the task's result passed through the function. It stands in the
/// global namespace so that the compiler tries it before the Get of any item (in namespace Olive),
/// which would otherwise make calls on a task ambiguous.</summary>
public static class OliveTaskExtensions
{
    public static async Task<TResult> Get<T, TResult>(this Task<T> task, Func<T, TResult> selector) => selector(await task);
}
