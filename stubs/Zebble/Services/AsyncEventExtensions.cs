// Stand-in for Zebble's extension that handles an Olive AsyncEvent on a given thread (e.g. Thread.UI).
using System;
using Olive;

namespace Zebble
{
    public static class AsyncEventThreadExtensions
    {
        /// <summary>Handles the event by running the action on the given UI thread.</summary>
        public static AsyncEvent HandleActionOn(this AsyncEvent @event, Thread.UIDispatcher thread, Action action)
            => @event.Handle(() => thread.Run(action));
    }
}
