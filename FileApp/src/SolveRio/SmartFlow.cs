/*
 * Vertical flow-layout versions of the batched list in SmartObserver. SmartFlow lays items out in
 * a FlowLayout and CenteredSmartFlow in a CenteredFlowLayout, and both pass the parent
 * ScrollView's vertical offset to OnScrolled. The three-parameter SmartFlow puts a TSeparator
 * before every item after the first.
 */
using Olive;

namespace SolveRio
{
    class SmartFlow<TSource, TTemplate> : SmartObserver<FlowLayout, TSource, TTemplate>
        where TTemplate : View, ITemplate<TSource>, new()
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // Scroller can be null outside a ScrollView; then no scroll hook is attached and only
            // the first batch renders after each data change.
            Scroller?.On(x => x.UserScrolledVertically, () => OnScrolled(Scroller.ScrollY));
        }
    }

    class CenteredSmartFlow<TSource, TTemplate> : SmartObserver<CenteredFlowLayout, TSource, TTemplate>
        where TTemplate : View, ITemplate<TSource>, new()
    {
        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            Scroller?.On(x => x.UserScrolledVertically, () => OnScrolled(Scroller.ScrollY));
        }
    }

    class SmartFlow<TSource, TTemplate, TSeparator> : SmartFlow<TSource, TTemplate>
        where TTemplate : View, ITemplate<TSource>, new()
        where TSeparator : View, new()
    {
        protected override int StableItems => dataSource.Count() * 2 - 1;

        protected override async Task AddOrUpdateItem(TSource source, int index)
        {
            if (index > 0)
            {
                // Separator index - 1 precedes item index. A missing separator is appended just
                // before base appends the template, so children alternate item, separator, item.
                var separator = Wrapper.AllChildren.OfType<TSeparator>().ElementAtOrDefault(index - 1);
                if (separator is null)
                {
                    await Wrapper.Add(new TSeparator());
                }
                else if (HideExtras && separator.Ignored)
                {
                    separator.Ignored(false);
                }
            }

            await base.AddOrUpdateItem(source, index);
        }
    }
}
