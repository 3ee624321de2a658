/*
 * Builds a grid preview of up to seven People subjects followed by one extra tile, laid out as a
 * flow of quarter-width tiles. Subjects is derived from Version through GetSubjects, and Items
 * maps those subjects to view models. Items appends a translated "More" tile, or, when there are
 * no subjects, a single tile renamed "Add". Each ItemView shows one Item as an icon above a short
 * caption and launches the subject when tapped.
 */
using SolveRio;
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;
using Olive;
using Domain;
using System.Collections.Generic;
using UI;

namespace UI
{
    [EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Home/FantasyChatItemPreview.zbl")]
    class FantasyChatItemPreview : Stack
    {
        /// <summary>
        /// Every ItemView constructor increments this, and nothing in this class resets it, so the
        /// padding pattern carries on across previews and refreshes.
        /// </summary>
        static int count = 1;

        readonly Bindable<Guid> Version = new Bindable<Guid>();

        Domain.Category Category => Domain.Category.Of(CategoryType.People);

        BindableCollection<Subject> Subjects => Version.Get<Guid, Subject>(GetSubjects);

        BindableCollection<Item> Items => Subjects.Get<Subject, Subject, Item>(x =>
        {
            var category = Category;
            var more = new Subject
            {
                Name = UITranslations.Translate("More"),
                CategoryId = category.Id,
                ParentCategory = category,
                IconName = "celeb-more"
            };

            // With no subjects the flow still gets one tile, and its name is replaced by an
            // untranslated "Add".
            if (x.None())
                return new[] { more.Set(c => c.Name = "Add") };

            return x.Concat(more).ToArray();
        });

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Zebble.ViewPropertySetterExtensions.Bottom(Style.Margin, 7.5f);
            await Add(new SmartFlow<Item, ItemView> { DataSource = Items });
        }

        Subject[] GetSubjects(Guid version)
        {
            var likedSubjects = UserSession.Current.Subjects.Liked(CategoryType.People).ToList();
            // Others are the picked People subjects minus any whose Id is already liked, with
            // duplicate Ids dropped.
            var others = UserSession.Current.Subjects.Pick(CategoryType.People, 20)
                .Where(x => likedSubjects.Select(y => y.Id).Lacks(x.Id))
                .Distinct(x => x.Id)
                .ToList();

            // Liked subjects come first and the total is capped at seven: for example, 3 liked and
            // 10 others give all 3 liked plus the first 4 others.
            return likedSubjects.Concat(others).Take(7).ToArray();
        }

        [CacheView, EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Home/FantasyChatItemPreview.zbl")]
        public class ItemView : Stack, ITemplate<Item>
        {
            public Item Model = ViewModel.The<Item>();

            public ItemView()
            {
                Zebble.ViewPropertySetterExtensions.Width(this, (Length.LengthRequest)25.Percent());
                // The fourth tile gets no right padding: with count starting at 1, tiles counted 1
                // to 3 are padded and tile 4 is not. A full row of four 25%-wide tiles therefore
                // ends without a trailing gap.
                if (count % 4 != 0)
                    Zebble.ViewPropertySetterExtensions.Right(Padding, 7.5f);
                count++;
            }

            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                this.On(v => v.Tapped,
               () => Model.Tap());
                Zebble.ViewPropertySetterExtensions.Bottom(Style.Padding, 7.5f);
                var frame = new BorderedFrame();
                await frame.AddRange(new View[]
                {
                    new Icon
                    {
                        Placeholder = "GeneralTopic"
                    }
                     .Bind("Of", () => Model.Icon)
                     .Bind("BackgroundColor", () => SolveRioColors.Background3)
                     .Set(x => Zebble.StylesheetPropertyExtensions.Width(x.Style, (Length.LengthRequest)100.Percent()))
                     .Set(x => Zebble.StylesheetPropertyExtensions.Height(x.Style, 80)),
                    new Regular
                    {
                        Xxs = true,
                        TextAlignment = Alignment.Center,
                        Wrap = true
                    }
                     .Bind("Text", () => Model.Text)
                     .Bind("TextColor", () => SolveRioColors.Text2)
                     .Set(x => Zebble.StylesheetPropertyExtensions.Height(x.Style, 42))
                });
                await Add(frame);
            }
        }

        public class Item : ViewModel<Subject>
        {
            public Bindable<string> Icon => Source.Get(x => x.GetIconNameOrImage());

            /// <summary>
            /// Keeps the first two space-separated words of the subject's text, one per line; for
            /// example, "The Big Lebowski" shows as "The" and "Big".
            /// </summary>
            public Bindable<string> Text => Source.Get(x => x.ToString().Split(' ').Take(2).ToLinesString());

            public Task Tap() => SubjectExtensions.Launch(Source.Value);
        }
    }
}
