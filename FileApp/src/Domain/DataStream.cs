/*
 * Base for lists loaded in the background: subclasses fill Items in DoLoad, and Refresh wraps that
 * call with a loading flag.
 */
using System;
using System.Threading.Tasks;
using Olive;

namespace Domain
{
    abstract class DataStream<T>
    {
        public readonly Bindable<bool> IsLoading = new(false);
        public readonly Bindable<T[]> Items = new(Array.Empty<T>());

        protected DataStream() => IsLoading.RefreshOn(Items);

        protected abstract Task DoLoad();

        public async Task Refresh()
        {
            try
            {
                // A refresh already under way makes this call return at once; load errors are
                // logged and the flag is cleared either way.
                if (IsLoading) return;

                IsLoading.Set(true);

                try { await DoLoad(); }
                catch (Exception ex) { Log.For(this).Error(ex, "Failed to load."); }
                finally { IsLoading.Set(false); }
            }
            catch { }
        }
    }
}
