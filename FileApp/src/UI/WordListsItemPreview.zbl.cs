/*
 * Shows up to seven of the user's favourite and liked subjects, excluding people and movies and
 * ordered by their place in the session's last-seen list, followed by a More tile.
 * InitializeSubjects refills Subjects and then rebuilds Items from it. It runs at construction,
 * when the view initialises and on page revisits, and whenever liked subjects change, until
 * Dispose removes that handler. Each ItemView draws one Item as an icon above a caption. Item.Tap
 * either launches the subject or forwards to DiscoverSelect.
 */
using SolveRio;
using System;
using System.Linq;
using Olive;
using Zebble;

namespace UI
{
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Home/WordListsItemPreview.zbl")]
    internal class WordListsItemPreview : Zebble.Stack
    {
        /// <summary>
        /// Shared by every ItemView instance; its value decides which tiles get right padding. It
        /// is reset when a preview builds its flow, so each preview counts its own tiles from the
        /// first, and a refresh counts on from the tiles the flow already holds.
        /// </summary>
        static int count = 1;

        Olive.BindableCollection<Domain.Subject> Subjects { get; } = new Olive.BindableCollection<Domain.Subject>();

        Olive.BindableCollection<WordListsItemPreview.Item> Items { get; } = new Olive.BindableCollection<WordListsItemPreview.Item>();

        public WordListsItemPreview()
        {
            InitializeSubjects();
        }

        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Zebble.ViewPropertySetterExtensions.Bottom(Style.Padding, 7.5f);
            System.Action<HSpacer> __mutator1 = x =>
            {
                Zebble.StylesheetPropertyExtensions.Padding(x.Style, 0f, null, null, null, null, null, null);
            };
            HSpacer __hSpacer1 = new HSpacer().Set(__mutator1);
            count = 1;
            // Items holds at most eight entries: up to seven subjects from GetSubjects plus the
            // More item.
            SmartFlow<WordListsItemPreview.Item, WordListsItemPreview.ItemView> flow =
                new SmartFlow<WordListsItemPreview.Item, WordListsItemPreview.ItemView>
                {
                    BatchSize = 7,
                    HideExtras = true,
                    DataSource = Items
                };
            await __hSpacer1.Add(flow);
            await Add(__hSpacer1);
        }

        public override async System.Threading.Tasks.Task OnInitializing()
        {
            await base.OnInitializing();
            Domain.Personalization.LikedSubjectsChanged += InitializeSubjects;
            // The same rebuild runs again here even though the constructor already ran it once.
            await NowAndOnPageRevisiting(() => InitializeSubjects());
        }

        public override void Dispose()
        {
            // This pairs with the subscription in OnInitializing, so a disposed preview stops
            // rebuilding its lists when liked subjects change.
            Domain.Personalization.LikedSubjectsChanged -= InitializeSubjects;
            base.Dispose();
        }

        void InitializeSubjects()
        {
            // The order matters: InitializeItems reads Subjects, so it must run after
            // RefreshSubjects.
            RefreshSubjects();
            InitializeItems();
        }

        void RefreshSubjects()
        {
            var subjects = GetSubjects();
            // An empty result leaves the previous Subjects in place, so a refresh never clears an
            // already shown list. On the very first run an empty result means only the More tile
            // appears.
            if (subjects.Any())
                Subjects.Set(subjects.ToList());
        }

        void InitializeItems()
        {
            var items = Subjects.Select(s => new Item(s)).ToList();
            // The More item wraps a subject built only from a name and icon. Tap relies on
            // IsMoreItem, not on that name, to route it.
            var more = new Item(new Domain.Subject { Name = "More", IconName = "celeb-more" });
            more.IsMoreItem = true;
            items.Add(more);
            Items.Set(items);
        }

        System.Collections.Generic.List<Domain.Subject> GetSubjects()
        {
            var subjects = Domain.UserSession.Current.Subjects;
            var mySubjects = subjects.AllFavourites()
                .Concat(subjects.Liked())
                .Distinct()
                .Except(x => x.IsPerson() || x.IsMovie())
                .ToArray();

            // LastSeenSubjects is split on '|'. A null value is treated as empty, and any name not
            // among mySubjects is dropped.
            var seen = Domain.UserSession.Current.LastSeenSubjects.OrEmpty()
                .Split('|')
                .Where(x => mySubjects.Select(w => w.Name).Contains(x));

            // Seen subjects sort by their position in that list, and unseen ones share the key
            // mySubjects.Length, so they come after all seen ones in their original order. For
            // example, A,B,C,D with "C|X|A" gives keys C=0, A=1, B=4, D=4, so the order is C, A,
            // B, D.
            return mySubjects
                .OrderBy(x => seen.IndexOf(x.Name) == -1 ? mySubjects.Length : seen.IndexOf(x.Name))
                .Take(7)
                .ToList();
        }

        [Zebble.CacheView]
        [Olive.EscapeGCopAttribute("Auto-generated")]
        [Zebble.Services.Css.SourceCodeAttribute("Views/Home/WordListsItemPreview.zbl")]
        public class ItemView : Zebble.Stack, Zebble.ITemplate<WordListsItemPreview.Item>
        {
            public WordListsItemPreview.Item Model = Zebble.Mvvm.ViewModel.The<WordListsItemPreview.Item>();

            public ItemView()
            {
                Zebble.ViewPropertySetterExtensions.Width(this, (Zebble.Length.LengthRequest)25.Percent());
                // The same every-fourth rule applies here: tiles counted 1 to 3 get 7.5 right
                // padding and the fourth does not.
                if (count % 4 != 0)
                    Zebble.ViewPropertySetterExtensions.Right(Padding, 7.5f);
                count++;
            }

            protected override async System.Threading.Tasks.Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                Zebble.ViewPropertySetterExtensions.Bottom(Style.Padding, 7.5f);
                // Because the tap handler sits on the frame, touching either the icon or the
                // caption triggers Tap.
                BorderedFrame __borderedFrame1 = new BorderedFrame()
                    .On(v => v.Tapped,
                        () => Model.Tap());
                Icon icon = new Icon
                {
                    Placeholder = "GeneralTopic"
                }
                .Bind("Of", () => Model.Icon);
                System.Action<Icon> __mutator1 = x =>
                {
                    Zebble.StylesheetPropertyExtensions.Width(x.Style, (Zebble.Length.LengthRequest)100.Percent());
                };
                Icon __icon1 = icon.Set(__mutator1);
                System.Action<Icon> __mutator2 = x =>
                {
                    Zebble.StylesheetPropertyExtensions.Height(x.Style, 80);
                };
                Icon __icon2 = __icon1.Set(__mutator2);
                Spacer __spacer1 = new Spacer
                {
                    Xxs = true
                }
                .Set(x => Zebble.StylesheetPropertyExtensions.Height(x.Style, (Zebble.Length.LengthRequest)40.Percent()))
                .Set(x => Zebble.StylesheetPropertyExtensions.Width(x.Style, (Zebble.Length.LengthRequest)100.Percent()));
                Middle __middle1 =
                    new Middle();
                Regular label = new Regular
                {
                    Translate = true,
                    Xs = true,
                    TextAlignment = Zebble.Alignment.Center,
                    Wrap = true
                }
                .Bind("Text", () => Model.Text)
                .Bind("TextColor", () => Domain.SolveRioColors.Text2);
                await __middle1.Add(label);
                await __spacer1.Add(__middle1);
                await __borderedFrame1.AddRange(new Zebble.View[] { __icon2, __spacer1 });
                await Add(__borderedFrame1);
            }
        }

        public class Item : Zebble.Mvvm.ViewModel<Domain.Subject>
        {
            public Item() { }

            public Item(Domain.Subject subject)
            {
                Source.Set(subject);
            }

            public bool IsMoreItem { get; set; }

            public Olive.Bindable<string> Icon => Source.Get(x => x.GetIconNameOrImage());

            /// <summary>
            /// Subjects for which IsAll or IsPhrases is true show their full Name, while every
            /// other subject uses ToShorterString.
            /// </summary>
            public Olive.Bindable<string> Text => Source.Get(x => x.IsAll() || x.IsPhrases() ? x.Name : x.ToShorterString());

            public System.Threading.Tasks.Task Tap()
            {
                // The More tile goes to DiscoverSelect with a slide-forward transition instead of
                // launching its placeholder subject.
                if (IsMoreItem)
                    return Forward<VM.Pages.DiscoverSelect>(Zebble.PageTransition.SlideForward);

                return SubjectExtensions.Launch(Source.Value);
            }
        }
    }
}
