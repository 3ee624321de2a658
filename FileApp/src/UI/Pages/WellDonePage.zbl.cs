/*
 * Shows the end of a discovery session: a title, a note built from the current DiscoveryBatch, an
 * illustration, a discovery status box and a button back to practice. The page is marked
 * CacheView, so the note is refreshed on every revisit and not only when the page is first built.
 */
using System.Threading.Tasks;
using Domain;
using UI.Modules;
using UI.Templates;
using Zebble;

namespace UI.Pages
{
    [CacheView]
    [EscapeGCop("Auto-generated")]
    public class WellDonePage : Default
    {
        public Middle ContentWrapper;
        public TextView Note;
        public ImageView Illustration;
        public DiscoveryStatus DiscoverBox;
        public SecondaryButton EndButton;

        /// <summary>
        /// The note's text view is bound to this value, so setting it updates the label without
        /// rebuilding the page.
        /// </summary>
        private readonly Bindable<string> PageNote = new();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            CssClass = "green";

            ContentWrapper = new Middle { Id = "ContentWrapper" };
            var title = new TextView { Text = "Well Done!", CssClass = "title" };
            Note = new TextView { Id = "Note" }.Bind("Text", PageNote);
            Illustration = new ImageView { Id = "Illustration", Path = "Images/WellDone.png" };
            DiscoverBox = new DiscoveryStatus { Id = "DiscoverBox" };

            var center = new Center();
            EndButton = new SecondaryButton { Id = "EndButton", Text = "Enough" }
                .On(x => x.Touched, OnEndTapped)
                .Set(x => x.Style.Width = 140)
                .Set(x => x.Style.BackgroundColor = "#666");

            await center.Add(EndButton);
            await ContentWrapper.AddRange(new View[] { title, Note, Illustration, DiscoverBox, center });
            await Body.Add(ContentWrapper);
        }

        /// <summary>
        /// With 3 words to learn the note reports that count; with 0, or no current session, it
        /// says the user knew them all.
        /// </summary>
        string GetPageNote() =>
            ToLearn > 0 ? $"You just found {"word".ToCountString(ToLearn)} to learn." : "You knew them all. Keep going!";

        /// <summary>
        /// A close button on the right takes the user to Practice in place of the usual back or
        /// menu button.
        /// </summary>
        protected override Task AddBackOrMenu() => NavBar.AddButton(ButtonLocation.Right, new CloseButton(() => Nav.Go<Practice>()));

        protected override bool ShowDailyProgress() => false;

        /// <summary>
        /// Falls back to 0 when there is no current batch, which gives the "knew them all" note.
        /// </summary>
        protected int ToLearn => Session?.ToLearn ?? 0;

        protected DiscoveryBatch Session => DiscoveryBatch.Current;

        public override async Task OnInitializing()
        {
            await base.OnInitializing();

            // Needed because a cached page skips rebuilding, so without it a revisit would keep
            // the previous session's count.
            await NowAndOnPageRevisiting(() => PageNote.Set(GetPageNote()));
            // Puts the main tabs back to full opacity every time this page is shown or revisited.
            await WhenShownOrPageRevisited(() => NavBarTabsPage<MainTabs>.Tabs.Opacity(1));
        }

        /// <summary>
        /// Wired to Touched rather than Tapped, so it fires on touch instead of on a completed tap.
        /// </summary>
        public Task OnEndTapped() => Practice.Launch();
    }
}
