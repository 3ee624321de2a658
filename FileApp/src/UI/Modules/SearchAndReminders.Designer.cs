using Newtonsoft.Json.Linq;
using Olive;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Text.Json.Serialization;
using System.Text.Json;
using System.IO;
using Microsoft.Extensions.Logging;

namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Misc/SearchModule.zbl")]
    partial class SearchModule
    {
        /// <summary>
        /// Generated from SearchModule.zbl; edit the markup rather than these lines, as
        /// regeneration overwrites them.
        /// </summary>
        public Zebble.Row InputContainer = new Zebble.Row();
        public Zebble.TextInput SearchInput = new Zebble.TextInput();
        public Zebble.ImageView ClearSearch = new Zebble.ImageView();
        public Zebble.Stack BodyContainer = new Zebble.Stack();
        public Zebble.TextView EmptyTemplateTitle = new Zebble.TextView();
        /// <summary>
        /// Rows are recycled, so a SearchRow shows whatever Word it is handed next and must hold no
        /// per-word state of its own.
        /// </summary>
        public Zebble.RecyclerListView<Domain.Word, SearchRow> List = new Zebble.RecyclerListView<Domain.Word, SearchRow>();
        public Zebble.Stack RecentLisStack = new Zebble.Stack();
        public Zebble.TextView RecentTitle = new Zebble.TextView();
        public Zebble.TextView ClearRecent = new Zebble.TextView();
        public Zebble.RecyclerListView<Domain.Word, RecentSearchRow> RecentList = new Zebble.RecyclerListView<Domain.Word, RecentSearchRow>();

        /// <summary>
        /// Every property is set before the views are attached, and children are added bottom-up so
        /// each container is complete when its parent receives it.
        /// </summary>
        protected async override Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            InputContainer.Id = "InputContainer";
            SearchInput.Id = "SearchInput";
            SearchInput.Placeholder = "Search for a word";
            var __center1 = new Zebble.Center { CssClass = "clear-container" };
            ClearSearch.Id = "ClearSearch";
            BodyContainer.Id = "BodyContainer";
            EmptyTemplateTitle.Id = "EmptyTemplateTitle";
            List.Id = "List";
            // ZIndex 10 on both lists keeps them above the other children of BodyContainer, which
            // all sit in the same stack.
            List.ZIndex = 10;
            // Items is null at this point; the real source arrives later through List.UpdateSource
            // in SearchExactWord.
            List.DataSource = ((IEnumerable<Domain.Word>)Items);
            RecentLisStack.Id = "RecentLisStack";
            var __row1 = new Zebble.Row { };
            RecentTitle.Id = "RecentTitle";
            RecentTitle.Text = "Recent";
            ClearRecent.Id = "ClearRecent";
            ClearRecent.Text = "Clear";
            ClearRecent.On(x => x.Tapped, ClearRecentTapped);
            RecentList.Id = "RecentList";
            RecentList.ZIndex = 10;
            // RecentItems is still null here because OnInitializing fills it afterwards and then
            // calls RecentList.UpdateSource.
            RecentList.DataSource = ((IEnumerable<Domain.Word>)RecentItems);
            await __row1.AddRange(RecentTitle, ClearRecent);
            await __center1.Add<Zebble.ImageView>(ClearSearch);
            await RecentLisStack.AddRange(__row1, RecentList);
            await InputContainer.AddRange(SearchInput, __center1);
            await BodyContainer.AddRange(EmptyTemplateTitle, List, RecentLisStack);
            // Only this final AddRange attaches the finished tree to the module, after every child
            // container has been filled.
            await this.AddRange(InputContainer, BodyContainer);
        }

        [EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Misc/SearchModule.zbl")]
        partial class SearchRow
        {
            public Zebble.TextView Text = new Zebble.TextView();
            public Zebble.TextView Rank = new Zebble.TextView();
            public Zebble.TextView OtherForms = new Zebble.TextView();

            protected async override Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                // RowTapped is attached before the bindings, so a tap is handled for whichever
                // Word the recycled row currently holds.
                Tapped.Handle(RowTapped);
                var __stack1 = new Zebble.Stack { };
                var __row1 = new Zebble.Row { };
                Text.Id = "Text";
                Text.CssClass = "primary";
                // Each binding re-runs when Item changes, which is why RowTapped calls
                // Item.Refresh to repaint colour and rank.
                Text.Bind("Text", () => Item, x => x.ToString());
                Rank.Id = "Rank";
                // The fixed 90 width stops rank digits from pushing the word text around as rows
                // are recycled; TextAlignment is set twice to the same value.
                Rank.Bind("Text", () => Item, GetRank).Bind("TextColor", () => Item, GetColor).Set(x => { x.Style.Height = Length.AutoStrategy.Content; }).Set(x => { x.Style.Width = 90; }).Set(x => { x.Style.TextAlignment = Alignment.Right; }).Set(x => { x.Style.TextAlignment = Alignment.Right; });
                OtherForms.Id = "OtherForms";
                OtherForms.CssClass = "annotation";
                // GetOtherForms reads the static Keyword, so the text reflects the keyword current
                // when the binding last ran.
                OtherForms.Bind("Text", () => Item, GetOtherForms);
                await __row1.AddRange(Text, Rank);
                await __stack1.AddRange(__row1, OtherForms);
                await Add<Zebble.Stack>(__stack1);
            }
        }

        [EscapeGCop("Auto-generated")]
        [Zebble.Services.Css.SourceCode("Views/Misc/SearchModule.zbl")]
        partial class RecentSearchRow
        {
            public Zebble.TextView RecentText = new Zebble.TextView();

            protected async override Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                // The row tap and the remove-icon tap are separate handlers; the icon has its own
                // handler rather than relying on the row's.
                Tapped.Handle(RowTapped);
                var __row1 = new Zebble.Row { CssClass = "recentRow" };
                RecentText.Id = "RecentText";
                RecentText.CssClass = "primary";
                RecentText.Bind("Text", () => Item, x => x.ToString());
                var __imageview1 = new Zebble.ImageView { CssClass = "removeRecent" };
                __imageview1.On(x => x.Tapped, RemoveRecentTapped);
                await __row1.AddRange(RecentText, __imageview1);
                await Add<Zebble.Row>(__row1);
            }
        }
    }
}
namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Settings/SelectReminderTime.zbl")]
    partial class SelectReminderTime
    {
        public SolveRioTextView Title = new SolveRioTextView();

        protected async override Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // The CSS class is computed once here; OnSelectTime must reset it after the time
            // changes, or the highlight goes stale.
            CssClass = ButtonCssClass();
            Tapped.Handle(OnSelectTime);
            // The animation file comes from Reminder, so the constructor must set Reminder before
            // markup initialisation runs.
            var __lottie1 = new Lottie { File = GetAnimation() }.Set(x => { x.Style.Height = 80; });
            Title.Id = "Title";
            Title.Translate = true;
            Title.Text = GetTitle();
            Title.Wrap = true;
            await AddRange(__lottie1, Title);
        }
    }
}
namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Settings/PracticeReminders.zbl")]
    partial class PracticeReminders
    {
        public Zebble.Grid RemindersContainer = new Zebble.Grid();

        protected async override Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            var __bigtitle1 = new BigTitle { Translate = true, Text = "Best times to practice?", TextAlignment = Alignment.Middle };
            RemindersContainer.Id = "RemindersContainer";
            // Three columns fit one reminder, a 5-wide spacer canvas and a second reminder, which
            // is the layout PracticeReminders builds.
            RemindersContainer.Columns = 3;
            RemindersContainer.Set(x => { x.Style.Margin(16); });
            await AddRange(__bigtitle1, RemindersContainer);
        }
    }
}
