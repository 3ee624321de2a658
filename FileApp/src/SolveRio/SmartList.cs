/*
 * Stack-based versions of SmartObserver. They add horizontal variants fed by the ScrollView's
 * horizontal offset, and separator variants that interleave a TSeparator view between items.
 */
using Olive;

namespace SolveRio
{
    /// <summary>
    /// Fixes the wrapper type to Stack, so the list classes below only choose the source and
    /// template types.
    /// </summary>
    abstract class SmartObserver<TSource, TTemplate> : SmartObserver<Stack, TSource, TTemplate>
       where TTemplate : View, ITemplate<TSource>, new() { }

    class HSmartList<TSource, TTemplate> : SmartObserver<TSource, TTemplate>
        where TTemplate : View, ITemplate<TSource>, new()
    {
        /// <summary>
        /// Wrapper is a field initialized before this body runs, so its direction can be set in the
        /// constructor.
        /// </summary>
        public HSmartList() => Wrapper.Set(x => x.Direction = RepeatDirection.Horizontal);

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // OnScrolled is fed ScrollX here, while the load threshold it computes is still based
            // on the wrapper's ActualHeight.
            Scroller?.On(x => x.UserScrolledHorizontally, () => OnScrolled(Scroller.ScrollX));
        }
    }

    abstract class SmartList<TSource, TTemplate, TSeparator> : SmartObserver<TSource, TTemplate>
        where TTemplate : View, ITemplate<TSource>, new()
        where TSeparator : View, new()
    {
        protected override async Task AddOrUpdateItem(TSource source, int index)
        {
            if (index > 0)
            {
                // Same interleaving as SmartFlow: separator index - 1 is reused, un-hidden, or
                // appended just before its item's template.
                var separator = Wrapper.AllChildren.OfType<TSeparator>().ElementAtOrDefault(index - 1);
                if (separator is null)
                    await Wrapper.Add(new TSeparator());
                else if (HideExtras && separator.Ignored)
                    separator.Ignored(false);
            }

            await base.AddOrUpdateItem(source, index);
        }

        /// <summary>
        /// With separators, n items occupy 2n - 1 children; for 3 items, children from the sixth on
        /// are hidden when HideExtras is set.
        /// </summary>
        protected override int StableItems => dataSource.Count() * 2 - 1;
    }

    class HSmartList<TSource, TTemplate, TSeparator> : SmartList<TSource, TTemplate, TSeparator>
        where TTemplate : View, ITemplate<TSource>, new()
        where TSeparator : View, new()
    {
        public HSmartList() => Wrapper.Set(x => x.Direction = RepeatDirection.Horizontal);

        protected override int StableItems => dataSource.Count() * 2 - 1;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            Scroller?.On(x => x.UserScrolledHorizontally, () => OnScrolled(Scroller.ScrollX));
        }
    }
}
