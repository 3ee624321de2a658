/*
 * Lets a volunteer work through a server-chosen batch of words and pick images for their senses.
 * Start checks the network, asks the endpoint for word ids for the current user, resolves them to
 * Word objects, stores them in the static Items and only then opens the page. Each row shows how
 * many of a word's senses already have an entry in User.Current.ImageSelections and how many do
 * not. When the page is initialized and every sense of every word is covered, the user can start a
 * new batch or go to the account page.
 */
using Domain;
using System;
using System.Linq;
using System.Threading.Tasks;
using UI.Templates;
using Zebble;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    public class PickImagesWordList : NoTabs
    {
        /// <summary>
        /// Static and shared by Start and every page instance: Start must fill it before the page
        /// is opened, because both the list's data source and OnInitializing read it.
        /// </summary>
        static Word[] Items;

        public RecyclerListView<Word, ItemRow> List;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = "Image/Video batch";
            List = new() { Id = "List", ZIndex = 10 };
            List.DataSource = Items;
            await Body.Add(List);
        }

        public static async Task Start()
        {
            if (await UIContext.IsOffline())
            {
                await Alert.Toast("Not connected to network.");
                return;
            }

            try
            {
                // The endpoint returns word ids; ids that Words.ById cannot resolve are dropped,
                // so the batch may hold fewer words than the server sent.
                Items = (await BaseApi.Get<int[]>(SolveRio.ConfiguredEndpoints.Of("photovotes", "https://photovotes.example") + "/batch", new { userId = User.Current.UserId },
                        onError: OnError.Ignore)).OrEmpty().Select(Words.ById).ExceptNull().ToArray();
            }
            catch
            {
                await Alert.Show("Sorry. There is a problem in the system. Please try again later.");
                return;
            }

            // An empty batch, from an empty or null response or from no resolvable ids, gets the
            // same message as a thrown error and the page is not opened.
            if (Items.None())
            {
                await Alert.Show("Sorry. There is a problem in the system. Please try again later.");
                return;
            }

            await Nav.Forward<PickImagesWordList>();
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // Stays true only while every sense checked so far has a key in ImageSelections; one
            // uncovered sense turns it false for good.
            var completed = true;

            foreach (var item in Items)
            {
                var senses = await item.GetSenses();

                if (completed)
                {
                    if (senses.Any(x => User.Current.ImageSelections.LacksKey(x.ID)))
                        completed = false;
                }
            }

            if (completed)
            {
                // Choosing to continue calls Start again, which fetches a fresh batch and moves
                // forward to a new instance of this page.
                if (await Alert.Confirm("All completed. Thank you!", "Continue with another batch?"))
                    await Start();
                else
                    await Nav.Go<MyAccount>();
            }
        }

        [EscapeGCop("Auto-generated")]
        public class ItemRow : RecyclerListViewItem<Word>
        {
            public TextView Text;
            public TextView Missing;
            public TextView Provided;

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                Tapped.Handle(RowTapped);

                var stack = new Stack();
                var row = new Row();
                // All three text views are bound to the row's Item, so they refresh when the
                // recycler hands the row a different word.
                Text = new TextView { Id = "Text", CssClass = "primary" }.Bind("Text", Item, x => x.ToString());
                var counts = new Stack().Set(x => x.Style.Width = 90);
                Missing = new TextView { Id = "Missing", TextColor = SolverioColors.Red }.Bind("Text", Item, GetMissing).Set(x => x.Style.TextAlignment = Alignment.Right);
                Provided = new TextView { Id = "Provided" }.Bind("Text", Item, GetProvided).Set(x => x.Style.TextAlignment = Alignment.Right);

                await counts.AddRange(new View[] { Missing, Provided });
                await row.AddRange(new View[] { Text, counts });
                await stack.Add(row);
                await Add(stack);
            }

            /// <summary>
            /// Blocks on GetSenses and counts the senses whose selection state matches the flag;
            /// with 3 senses and 1 selected, true gives 1 and false gives 2.
            /// </summary>
            int Senses(bool provided) => Task.Factory.RunSync(() => Item.Value.GetSenses()).Count(x => User.Current.ImageSelections.ContainsKey(x.ID) == provided);
            /// <summary>
            /// Gives "1 provided" for a count of 1; Unless("0") blanks a zero count so the row
            /// shows nothing for it. The word argument is unused and the row's current Item is read
            /// instead.
            /// </summary>
            string GetProvided(Word word) => Senses(true).ToString().Unless("0").WithSuffix(" provided");
            string GetMissing(Word word) => Senses(false).ToString().Unless("0").WithSuffix(" missing");
            /// <summary>
            /// Opens the word's definition in PickImages mode, where the selections counted above
            /// are made.
            /// </summary>
            async Task RowTapped() => await Definition.Launch(Item.Value, WordViewMode.PickImages);
        }
    }
}
