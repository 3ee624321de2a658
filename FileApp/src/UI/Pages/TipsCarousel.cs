/*
 * A carousel of pro tips. It stops any audio whenever the slide changes, and it rebuilds its
 * slides only when the tip titles change.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

namespace UI.Pages
{
    class TipsCarousel : FittedCarousel<ProTip, TipSlide>
    {
        string SourceHash;

        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            this.MatchChildrenHeight();

            SlideChanging.Handle(OnSlideChanging);
        }

        public override void Dispose()
        {
            SlideChanging.RemoveActionHandler(OnSlideChanging);
            base.Dispose();
        }

        void OnSlideChanging() => AudioContext.Stop();

        public IEnumerable<ProTip> Source
        {
            get => DataSource;
            set
            {
                // Change detection keys on the titles joined with '|'; for example, tips titled A
                // and B give "A|B". The same titles in the same order skip the rebuild, even if
                // other content differs.
                var sourceHash = value.Select(v => v.Title).ToString("|");
                if (SourceHash == sourceHash)
                    return;

                SourceHash = sourceHash;

                Data.Remove("maxHeight");

                Thread.Pool.RunActionOnNewThread(()=> this.UpdateDataSource(value).Then(()=> this.AdjustHeight()));
            }
        }
    }
}
