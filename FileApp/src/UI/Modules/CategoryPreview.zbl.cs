/*
 * Shows one personalisation category as a header over a grid of its subjects. The grid is capped
 * to a few rows and ends in a "More..." tile, or holds only an "Add" tile when the category has no
 * subjects. Markup setup builds a gap line, the header and the grid, and OnInitializing titles the
 * header with the pluralised Type and runs Load now and on every page revisit. Load fetches the
 * category, skips redrawing when the liked ids are unchanged, and fills the grid inside one UI
 * work batch. Tile taps come back through OnSubjectSelected, which sends the two special tiles to
 * the favourites picker.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace UI.Modules
{
	
	[Olive.EscapeGCopAttribute("Auto-generated"), Zebble.Services.Css.SourceCodeAttribute("Views/Misc/Profile/Personalise/CategoryPreview.zbl")]
	class CategoryPreview : Zebble.Stack
	{
		/// <summary>
		/// Dash-joined ids of the liked subjects at the last finished load; Load compares against
		/// it to avoid rebuilding the grid.
		/// </summary>
		string LoadedVersion;
		protected Domain.Category Category;

		protected async override global::System.Threading.Tasks.Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			ClipChildren = false;
			GapLine gapLine = new GapLine();
			CategoryHeader.Id = "CategoryHeader";
			CategoryHeader.CssClass = "category-name";
			CategoryHeader.Wrap = true;
			CategoryHeader.Set(x => x.Style.Font.Size = 20);
			LikedSubjectsList.Id = "LikedSubjectsList";
			LikedSubjectsList.ExactColumns = true;
			await Add(gapLine);
			await Add(CategoryHeader);
			await Add(LikedSubjectsList);
		}

		public string Type { get; set; }

		public async override global::System.Threading.Tasks.Task OnInitializing()
		{
			await base.OnInitializing();
			CategoryHeader.Translate = true; CategoryHeader.Text = (Olive.OliveExtensions.ToPlural(this.Type));
			await NowAndOnPageRevisiting(Load);
		}
		protected virtual async Task Load()
		{
			Category = Domain.Personalization.GetCategory(Type.To<Domain.CategoryType>());
			if (Category == null) return;
			// For example, liked subjects with ids 3 and 7 give "3-7".
			var version = Category.LikedStuff.Select(y => y.Id).ToString("-");
			// The skip only applies when something is liked, so an empty liked list rebuilds the
			// grid on every load.
			if (Category.LikedStuff.Any() && LoadedVersion == version) return;
			CategoryHeader.Translate = true; CategoryHeader.Text = (Category.Name);
			var items = GetSubjects();
			if (items.None())
				items = new[] { GetAdd() };
			else items = items.Take(CalculateColumns() * MaxRows - 1).Concat(GetMore()).ToArray();
			await Load(items);
			// Recorded only after the grid update finishes, so a load that returns early above
			// leaves the old value in place.
			LoadedVersion = version;
		}
		protected Task Load(Domain.Subject[] subjects) => Zebble.UIWorkBatch.Run(() =>
				{
					LikedSubjectsList.Columns = CalculateColumns();
					return LikedSubjectsList.UpdateSource(subjects.Select(x => new CategoryGridDataSource(x, x.ParentCategory)));
				});
		protected virtual int MaxRows => 3;

		protected virtual Domain.Subject[] GetSubjects() => Category.PreloadedStuff.ToArray();

		protected Domain.Subject GetMore() => new()
		{
			Name = "More...",
			CategoryId = Category.Id,
			ParentCategory = Category,
			LocalImage = "Images/Icons/white/plus.png"
		};


		protected Domain.Subject GetAdd() => GetMore().Set(x => x.Name = "Add");

		/// <summary>
		/// Each column takes 100 units of the grid's width after its left and right padding,
		/// rounded down and never below 1; width 430 with padding 15 + 15 gives 4.
		/// </summary>
		protected virtual int CalculateColumns() => ((int)Math.Floor((LikedSubjectsList.ActualWidth - (LikedSubjectsList.Padding.Left.CurrentValue + LikedSubjectsList.Padding.Right.CurrentValue)) / 100f)).LimitMin(1);

		internal Task OnSubjectSelected(Domain.Subject subject)
		{
			// Special tiles are matched by Name alone, so any subject with one of these names
			// opens the picker.
			if (subject.Name.IsAnyOf("Add", "More...")) return OnMoreTapped();

			return SubjectExtensions.Launch(subject);
		}

		protected virtual Task OnMoreTapped() => VM.Pages.PickFavoritesPage.Launch(Category.Type);

		public Bold CategoryHeader = new();
		public Zebble.Grid<CategoryGridDataSource, CategoryTemplate> LikedSubjectsList = new();
		internal static Random Random = new((int)DateTime.Now.Ticks);
	}
}
