/*
 * Shows a category title above tiles for the current user's liked subjects in that category, with
 * an extra tile at the end. Setting Type feeds a chain of bindables: the category type maps to a
 * Category, the Category to liked subjects, and the subjects to Item view models. A SmartFlow
 * renders those items with ItemView. Refreshing the category type on initialization and on each
 * page revisit re-runs the whole chain.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;
using SolveRio;

namespace UI
{
	class CategoryPreview : Stack
	{
		public HSpacer Header = new HSpacer();

		readonly Bindable<CategoryType> CategoryType = new Bindable<CategoryType>();

		public CategoryType Type
		{
			set => CategoryType.Set(value);
		}

		public bool NoHeader { set => Header.Ignored(value); }

		Bindable<Category> Category => CategoryType.Get(Domain.Category.Of);

		/// <summary>
		/// Recomputed whenever Category changes. The liked subjects are looked up with the category
		/// type bindable rather than the category passed in.
		/// </summary>
		BindableCollection<Subject> Subjects => Category.Get(x => Domain.UserSession.Current.Subjects.Liked(CategoryType));

		BindableCollection<Item> Items => Subjects.Get<Subject, Subject, Item>(x =>
		{
			var category = Category.Value;
			var more = new Subject { Name = "More...", CategoryId = category.Id, ParentCategory = category, IconName = "plus" };
			// With no liked subjects the list holds only the extra tile, renamed "Add". Otherwise
			// "More..." is appended after the subjects, so two liked subjects give three items.
			return x.None() ? new[] { more.Set(c => c.Name = "Add") } : x.Concat(more).ToArray();
		});

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			Style.Padding.Top(7.5f);

			Header.Id = "Header";
			Header.Set(x => x.Style.Padding.Top(7.5f));

			var title = new Bold(null) { Translate = true, Wrap = true, Xxl = true }
				.Bind("Text", () => Category, x => x.Name);

			var spacer = new HSpacer().Set(x => x.Style.Padding(right: 7.5f));

			// Items is the end of the bindable chain, so the flow updates when the category type
			// is refreshed.
			var flow = new SmartFlow<Item, ItemView> { BatchSize = 12, HideExtras = true, DataSource = Items };

			await Header.Add(title);
			await spacer.Add(flow);
			await AddRange(new View[] { Header, spacer });
		}

		public override async Task OnInitializing()
		{
			await base.OnInitializing();
			// Running the refresh now and on every revisit rebuilds the category, subjects and
			// items, so subjects liked elsewhere show up here.
			await NowAndOnPageRevisiting(CategoryType.Refresh);
		}

		[CacheView]
		public class ItemView : Stack, ITemplate<Item>, ITemplate
		{
			public Item Model = ViewModel.The<Item>();

			public ItemView()
			{
				// Sizes each tile to a third of the root width, less 22.5. For a root width of
				// 360: (int)337.5 gives 337, and the integer division 337 / 3 gives 112.
				this.Width((int)(View.Root.ActualWidth - 22.5f) / 3);
			}

			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();

				Style.Padding(top: 7.5f, right: 7.5f);

				var stack = new Stack()
					.Bind("BackgroundColor", () => UIExtensions.OrIfDark<Color>(Domain.SolveRioColors.White, Domain.SolveRioColors.Dark2))
					.On(v => v.Tapped, () => Model.Tap());

				var icon = new Icon { Placeholder = "GeneralTopic" }
					.Bind("Of", () => Model.Icon)
					.Set(x => x.Style.Height = 110)
					.Set(x => x.Style.Width = 100.Percent());

				var spacer = new Spacer { Xs = true };

				var text = new Regular { Xs = true, TextAlignment = Alignment.Middle, Wrap = false }
					.Bind("Text", () => Model.Text)
					.Bind("Translate", () => Model.CanTranslate);

				await spacer.Add(text);
				await stack.AddRange(new View[] { icon, spacer });
				await Add(stack);
			}
		}

		public class Item : ViewModel<Subject>
		{
			/// <summary>
			/// Each bindable is derived from Source, so all three follow the subject the template
			/// is bound to.
			/// </summary>
			public Bindable<string> Icon => Source.Get(x => x.GetIconNameOrImage());
			public Bindable<string> Text => Source.Get(x => x.ToString());
			public Bindable<bool> CanTranslate => Source.Get(x => x.CanTranslate);

			/// <summary>
			/// Launches the subject itself, including the appended "More..." or "Add" tile.
			/// </summary>
			public Task Tap() => Source.Value.Launch();
		}
	}
}
