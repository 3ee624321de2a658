/*
 * A preview of a Category's liked word lists, with a header row above a carousel of WordListCard
 * slides. The data source is rebuilt when the view renders and whenever Category is set while the
 * view is shown. GetWordLists limits the number of cards by the carousel's width and adds an "Add
 * more" card at the end that opens the favourites picker for the category type. Tapping a real
 * card launches its referenced Subject.
 */
using Zebble.Plugin;
using Domain;
namespace UI.Modules;

using Pages;

partial class SubjectsPreview : Stack
{
    Category category;

    public TextView RowHeader = new();
    public RecyclerCarousel<WordListCardVM, SlideTemplate> Carousel = new();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();
        ClipChildren = false;

        ViewPropertySetterExtensions.Left(Style.Margin, 6);

        var headerRow = new Row();
        RowHeader.Id = "RowHeader";
        RowHeader.CssClass = "HeaderText";
        RowHeader.Wrap = false;

        var carouselRow = new Row();
        Carousel.Id = "Carousel";
        Carousel.ShowBullets = false;
        Carousel.CenterAligned = false;
        Carousel.ClipChildren = true;

        await headerRow.Add(RowHeader);
        await carouselRow.Add(Carousel);
        await AddRange(new View[] { headerRow, carouselRow });
    }

    public Category Category
    {
        get => category;
        set
        {
            category = value;
            // This call is not awaited, so the setter returns before the carousel finishes
            // updating.
            CategoryChanged(value);
        }
    }

	public override async Task OnInitializing()
	{
		await base.OnInitializing();
        // The slide width has to be set before GetWordLists runs, because it divides the carousel
        // width by this value.
        Carousel.SlideWidth = 85;
    }

    public override async Task OnRendered()
    {
        await base.OnRendered();

        if (Category == null) return;
        // This covers a Category that was set before the view was shown, which CategoryChanged
        // skips.
        await Carousel.UpdateDataSource(GetWordLists());
    }

    async Task CategoryChanged(Category value)
    {
        if (IsShown && value != null)
            await Carousel.UpdateDataSource(GetWordLists());
    }

    List<WordListCardVM> GetWordLists()
    {
        if (Category == null) return new();

        var width = Carousel.Width.CurrentValue;
        var slideWidth = Carousel.SlideWidth.Value;

        // The number of slides that fit across the carousel, rounded, with a minimum of 3. For
        // example, width 340 and slide width 85 give 4, so at most 2*4-1 = 7 liked lists are kept.
        var extraSlidesFactor = Convert.ToInt32(Math.Abs(width / slideWidth)).LimitMin(3);
        var numberOfCategorySlides = extraSlidesFactor * 2;
        var likedWordLists = Category.GetLikedWordLists();

        // Only counts at or above the factor are cut, down to twice the factor minus one.
        if (likedWordLists.Count >= extraSlidesFactor)
            likedWordLists = likedWordLists
                .Take((numberOfCategorySlides - 1).LimitMin(0)).ToList();

        var cards =  likedWordLists.Select(x => new WordListCardVM { WordList = x }).ToList();

        // Always true at this point because the null case has already returned, so every card is
        // styled as a subject.
        var isSubject = Category != null;

        foreach (var vm in cards)
        {
            if (isSubject) vm.StyleAsSubject = true;
            vm.OnTapped = () =>
            {
                var wordList = vm.WordList.Reference as Subject;
                // A card whose list does not reference a Subject does nothing and returns null
                // instead of a task.
                if (wordList == null) return null;

                return SubjectExtensions.Launch(wordList);
            };
        }

        var fakeWordListVm = new WordListCardVM
        {
            WordList = new WordList("Add more", Array.Empty<Word>(), $"images/icons/{(Session.IsDark ? "white" : "black")}/plus.png"),
            IsFake = true,
            IsSelected = false,
            ShowProgress = false,
            StyleAsSubject = isSubject,
            OnTapped = OnExploreTapped
        };

        // Added last, so it always follows the real cards.
        cards.Add(fakeWordListVm);

        return cards;
    }

    public Task OnExploreTapped()
    {
        if (Category == null) return Task.CompletedTask;
        return VM.Pages.PickFavoritesPage.Launch(Category.Type);
    }

    public class SlideTemplate : RecyclerCarouselSlide<WordListCardVM>
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            ClipChildren = false;
            // The card is given this slide's Item object as its view model.
            await Add(new WordListCard { WordListVM = Item });
        }
    }
}
