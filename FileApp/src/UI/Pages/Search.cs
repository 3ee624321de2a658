/*
 * Builds the word search page, which switches between three states through Ignored bindings: live
 * results while a search is active, the recent-searches list, or a hints panel. The query box, its
 * clear icon and the lists all read the shared view model. The page subscribes to two model change
 * events to put keyboard focus back in the query box, and removes those subscriptions again in
 * Dispose.
 */
namespace UI.Pages
{
	using Zebble;
	using System.Threading.Tasks;
	using Olive;
	using System.Collections.Generic;
	using Domain;

	partial class Search
	{
		public VM.Pages.Search Model = Zebble.Mvvm.ViewModel.The<VM.Pages.Search>();
		/// <summary>
		/// Kept as a field rather than a local so the change handlers can focus it later.
		/// </summary>
		public SolveRioTextInput QueryInput = new SolveRioTextInput();

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			
			this.NavBar.Title = "Search";

			await this.NavBar.Right.Add(new UpgradeButton());

			QueryInput.Id = "QueryInput";
			QueryInput.Placeholder = "Search for a word";
			QueryInput.Rounded = true;
			QueryInput.Borderless = true;
			QueryInput.Translate = true;
			QueryInput.TextAlignment = Alignment.Center;
			QueryInput.Bind("Text", () => Model.Query);

			var queryRow = new Row().Bind("BackgroundColor", () => SolveRioColors.Frame4).Set(x => x.Style.BorderRadius = 5f);
			await queryRow.AddRange(new View[] { new HGap { Xxl = true }, QueryInput, new HGap { Xxl = true } });

			var clearQueryIcon = new FittedRow();
			await clearQueryIcon.AddRange(new View[] { new XIcon(), new HGap { Sm = true } });

			// Ignored is the negation of HasQuery, so the clear icon floats over the right end of
			// the box only while there is text.
			var clearQuery = new Floating { CenterRight = true }
				.Bind("Ignored", () => Model.HasQuery, x => !x)
				.On(v => v.Tapped, () => Model.TapClearQuery());
			await clearQuery.Add(clearQueryIcon);

			var searchBox = new Spacer();
			await searchBox.AddRange(new View[] { queryRow, clearQuery });

			var searchResults = new VStickyScroll().Bind("Ignored", () => Model.HideSearch);
			await searchResults.Add(new CollectionView<VM.Pages.Search.SearchItem, SearchItemView> { Source = Model.SearchItems, ItemSize = 65 });

			var recentHeader = new Row();
			await recentHeader.AddRange(new View[]
			{
				new Light { Text = "Recent searches", Translate = true },
				new HGap(),
				new Hyperlink { Text = "Clear", Translate = true }.On(v => v.Tapped, () => Model.TapClear()).Set(x => x.Style.Width = Length.AutoStrategy.Content)
			});

			var recentHeaderSpacer = new Spacer();
			await recentHeaderSpacer.Add(recentHeader);

			var recentList = new VStickyScroll();
			await recentList.Add(new CollectionView<VM.Pages.Search.RecentItem, RecentItemView> { Source = Model.RecentItems, ItemSize = 53 });

			var recent = new Stack().Bind("Ignored", () => Model.HideRecent).Set(x => x.Style.Height = Length.AutoStrategy.Container);
			await recent.AddRange(new View[] { recentHeaderSpacer, new HRule(), recentList });

			var hintsImage = new Center().Set(x => x.Style.Margin.Bottom(15f));
			await hintsImage.Add(new SolveRioImage { Path = "images/SearchBackground.png", Xl = true });

			var hintsFrame = new ContentFrame();
			await hintsFrame.AddRange(new View[]
			{
				hintsImage,
				new Light { TextAlignment = Alignment.Center, Translate = true }.Bind("Text", () => Model.Hints).Bind("TextColor", () => SolveRioColors.Dark6)
			});

			var hintsMiddle = new Middle();
			await hintsMiddle.Add(hintsFrame);

			var hintsSpacer = new MatchedSpacer().Bind("Ignored", () => Model.HideHints);
			await hintsSpacer.Add(hintsMiddle);

			var hints = new Stack().Bind("Ignored", () => Model.HideRecent, x => !x).Set(x => x.Style.Height = Length.AutoStrategy.Container);
			await hints.Add(hintsSpacer);

			// Shown only when HideSearch is true, the opposite of searchResults, so one of the two
			// is visible at a time; inside it, recent and hints split on HideRecent the same way,
			// and HideHints can also blank the hints.
			var idle = new Stack().Bind("Ignored", () => Model.HideSearch, x => !x).Set(x => x.Style.Height = Length.AutoStrategy.Container);
			await idle.AddRange(new View[] { recent, hints });

			await Body.AddRange(new View[] { searchBox, searchResults, idle });
		}


		public override async Task OnInitializing()
		{
			await base.OnInitializing();

			Model.Query.Changed += OnQueryChanged;
			Model.RecentItems.Changed += OnRecentItemsChanged;
		}

		void OnQueryChanged()
		{
			// Refocuses only when the query has become empty, for example after the clear icon is
			// tapped, so typing can start again at once.
			if (Model.HasQuery) return;
			QueryInput.Focus();
		}

		void OnRecentItemsChanged()
		{
			// Refocuses only when HideRecent is true, meaning the hints panel has taken the place
			// of the recent list.
			if (Model.HideRecent == false) return;
			QueryInput.Focus();
		}

		public override void Dispose()
		{
			// Detached before base disposal; if left attached, the model's events would keep the
			// page reachable and call Focus on a disposed input.
			Model.Query.Changed -= OnQueryChanged;
			Model.RecentItems.Changed -= OnRecentItemsChanged;

			base.Dispose();
		}
	}
}
