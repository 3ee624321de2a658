/*
 * Shows a header with a title and a "View all" link above a horizontal carousel of word lists for
 * one category group. The carousel's data is built from the group's categories when the view
 * initializes and again each time the page is revisited. The data ends with a placeholder "View
 * all" slide. Tapping a slide opens one of three things: the group's categories page for the
 * placeholder, the word list summary for Pro users, or the Pro offer, which is given the summary
 * launch as its follow-up action.
 */
namespace UI.Modules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Domain;
    using Zebble;

    [EscapeGCop("Auto-generated")]
    public class CategoriesCarousel : Zebble.Stack
    {
        public TextView MyWords;
        public Zebble.Plugin.RecyclerCarousel<Domain.WordList, SlideTemplate> Carousel;
        public Domain.ProFeature Pro;
        /// <summary>
        /// Title, Group and FullTitle must be set before markup initialization. Title is copied
        /// into the header text only once, so changing it later does not update the header.
        /// </summary>
        public string Title;
        public string Group;
        public string FullTitle;

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.ClipChildren = false;
            Row __row1 = new Row() { CssClass = "header-row" };
            TextView __textView1 = new TextView() { CssClass = "header-title", Text = Title };
            MyWords = new TextView() { Id = "MyWords", CssClass = "header-desc", Text = "View all >" }.On<TextView, Zebble.TouchEventArgs>(x => x.Tapped, ViewAllTapped);
            Row __row2 = new Row();
            Carousel = new Zebble.Plugin.RecyclerCarousel<Domain.WordList, SlideTemplate>() { Id = "Carousel", ShowBullets = false, CenterAligned = false, ClipChildren = true };
            await __row1.AddRange(__textView1, MyWords);
            await __row2.Add(Carousel);
            await this.AddRange(__row1, __row2);
        }

        /// <summary>
        /// Takes the word lists of the group's categories in the order GetAll returns them and
        /// keeps at most the first four. OfType then drops any null results, so fewer than four can
        /// remain. A placeholder list named "View all" with no words is appended last. For example,
        /// six categories give four real slides plus the placeholder. OnSlideTapped recognises the
        /// placeholder by this name.
        /// </summary>
        List<Domain.WordList> WordLists() =>
            Domain.Category.GetAll(Group).Select(v =>
                v.GetWords()).Take(4).OfType<Domain.WordList>()
                    .Concat(new Domain.WordList("View all",
                        new Domain.Word[] { }, null))
                            .ToList();

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            // The update runs now and again on each page revisit, so the slides are rebuilt from
            // the current categories each time.
            await NowAndOnPageRevisiting(async () =>
                await Carousel.UpdateDataSource(WordLists()));
        }

        async Task ViewAllTapped()
        {
            // The header link passes FullTitle, whereas the placeholder slide passes Title.
            await UI.Pages.Categories.Launch(FullTitle, Group);
        }

        [EscapeGCop("Auto-generated")]
        public class SlideTemplate : Zebble.Plugin.RecyclerCarouselSlide<Domain.WordList>
        {
            protected override async Task InitializeFromMarkup()
            {
                await base.InitializeFromMarkup();
                this.ClipChildren = false;
                Stack __stack1 = new Stack() { CssClass = "CategorySlide" }.On<Stack, Zebble.TouchEventArgs>(x => x.Tapped, OnSlideTapped);
                ImageView __imageView1 = new ImageView() { CssClass = "cat-icon" }.Bind("Path", Item, v => v.IconUrl);
                TextView __textView1 = new TextView() { CssClass = "primary" }.Bind("Text", Item, v => v.Name);
                await __stack1.AddRange(__imageView1, __textView1);
                await this.Add(__stack1);
            }

            public override async Task OnPreRender()
            {
                await base.OnPreRender();
                this.WithShadow(5);
            }

            /// <summary>
            /// Found by walking up the view tree on every access, so it only resolves once the
            /// slide is attached inside a CategoriesCarousel.
            /// </summary>
            CategoriesCarousel Parent => FindParent<CategoriesCarousel>();

            public async Task OnSlideTapped()
            {
                // The placeholder slide is recognised by its name only. For non-Pro users, the
                // summary launch is passed to the Pro prompt as the action to run afterwards.
                if (Item.Value.Name == "View all") await UI.Pages.Categories.Launch(Parent.Title, Parent.Group);
                else if (Store.HasPro()) await UI.Pages.WordListSummary.Launch(Item.Value);
                else await Parent.Pro.Show(() => UI.Pages.WordListSummary.Launch(Item.Value));
            }
        }
    }
}
