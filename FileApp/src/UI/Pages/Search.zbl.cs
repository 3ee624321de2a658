/*
 * Declares Search as a UI.NavBarPage bound to the Search view model, and nests the two row
 * templates its collection views render: one per search result and one per recent search. Each row
 * view binds to its own item view model, turns a tap anywhere on the row into TapAdd, and ends
 * with a horizontal rule as a separator.
 */
namespace UI.Pages
{
    using Zebble;
    using System;
    using System.Threading.Tasks;

    [Zebble.CacheViewAttribute]
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Misc/Search.zbl")]
    partial class Search : UI.NavBarPage, Zebble.ITemplate<VM.Pages.Search>
    {
        [Zebble.CacheViewAttribute]
        [Olive.EscapeGCopAttribute("Auto-generated")]
        [Zebble.Services.Css.SourceCodeAttribute("Views/Misc/Search.zbl")]
        public class SearchItemView : Zebble.Stack, Zebble.ITemplate<VM.Pages.Search.SearchItem>
        {
            public VM.Pages.Search.SearchItem Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Search.SearchItem>();
            /// <summary>
            /// Created with null text; the real text arrives through the binding to Model.Title.
            /// </summary>
            public Bold Text = new Bold(null);

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                Text.Id = "Text";
                Text.Bind("Text", () => Model.Title);

                var titles = new Stack();
                await titles.AddRange(new View[]
                {
                    Text,
                    new Info { TextAlignment = Alignment.Left }.Bind("Text", () => Model.OtherForms).Bind("Ignored", () => Model.NoOtherForms)
                });

                var rank = new FittedMiddle();
                // Text and colour both come from the item model; the content width lets the rank
                // take only the space its text needs beside the HGap.
                await rank.Add(new Regular().Bind("Text", () => Model.RankText).Bind("TextColor", () => Model.RankColor).Set(x => x.Style.Width = Length.AutoStrategy.Content));

                var row = new Row();
                await row.AddRange(new View[] { titles, new HGap(), rank });

                var item = new Spacer().On(v => v.Tapped, () => Model.TapAdd());
                await item.Add(row);

                await AddRange(new View[] { item, new HRule() });
            }
        }

        [Zebble.CacheViewAttribute]
        [Olive.EscapeGCopAttribute("Auto-generated")]
        [Zebble.Services.Css.SourceCodeAttribute("Views/Misc/Search.zbl")]
        public class RecentItemView : Zebble.Stack, Zebble.ITemplate<VM.Pages.Search.RecentItem>
        {
            public VM.Pages.Search.RecentItem Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Search.RecentItem>();

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();

                var remove = new FittedMiddle();
                // The remove icon sits inside the tappable row but calls TapRemove rather than
                // TapAdd.
                await remove.Add(new XIcon().On(v => v.Tapped, () => Model.TapRemove()));

                var row = new Row();
                await row.AddRange(new View[] { new Bold(null).Bind("Text", () => Model.Title), remove });

                var item = new Spacer().On(v => v.Tapped, () => Model.TapAdd());
                await item.Add(row);

                await AddRange(new View[] { item, new HRule() });
            }
        }

    }
}
