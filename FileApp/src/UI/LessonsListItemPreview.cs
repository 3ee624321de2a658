/*
 * Lists up to five scenario contexts the user has not completed, followed by a "More" tile that
 * opens the scenarios map. OnInitializing builds Item view models from those contexts and replaces
 * Items, which a SmartFlow renders with ItemView three at a time. Each tile shows the context's
 * image and name and a progress bar whose width is the completed share of the context's
 * conversations. Tapping a context opens its lessons when it is free or the user has pro;
 * otherwise the lessons purchase starts.
 */
using SolveRio;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using static Domain.Scenarios;
using Olive;
using Zebble;
using Zebble.Billing;
using Zebble.Mvvm;

namespace UI
{
	class LessonsListItemPreview : Stack
	{
		/// <summary>
		/// Shared by every ItemView instance and never reset. Each ItemView constructor reads it
		/// and then increments it.
		/// </summary>
		static int count = 1;

		readonly Bindable<Domain.CategoryType> CategoryType = new Bindable<Domain.CategoryType>();

		BindableCollection<Context> Contexts { get; } = new BindableCollection<Context>();

		BindableCollection<Item> Items { get; } = new BindableCollection<Item>();

		public Domain.CategoryType Type
		{
			set => CategoryType.Set(value);
		}

		static Domain.User User => Domain.UserSession.Current;

		/// <summary>
		/// If LanguageLevel is null, the lifted comparison gives false, so the user is not treated
		/// as an absolute beginner.
		/// </summary>
		static bool IsUserAbsoluteBeginner { get => User.LanguageLevel?.Ratio < 0.4; }

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			var spacer = new HSpacer().Set(x => x.Style.Padding(0));
			var flow = new SmartFlow<Item, ItemView> { BatchSize = 3, DataSource = Items };

			await spacer.Add(flow);
			await Add(spacer);
		}

		IEnumerable<Context> GetContexts()
		{
			// Take(5) runs before Distinct. If the first five uncompleted contexts contain a
			// duplicate, fewer than five contexts are returned.
			return Current.Categories.SelectMany(x => x.Contexts)
			.Where(context => !User.ScenariosKnowledge.Completed(context, IsUserAbsoluteBeginner))
			.Take(5)
			.Distinct();
		}

		public override async Task OnInitializing()
		{
			await base.OnInitializing();

			CategoryType.Refresh();

			var contexts = GetContexts().ToArray();
			Contexts.Replace(contexts);

			var items = contexts.Select(context => new Item(context)).ToList();
			// The "More" tile always comes last, so the list has at most six items.
			items.Add(CreateMoreItem());
			Items.Replace(items);
		}

		Item CreateMoreItem()
		{
			// A placeholder context with an empty category. IsMoreItem makes Icon use MoreIcon and
			// makes Tap open the scenarios map instead of this context.
			var item = new Item(new Context { Name = "More", Category = new Scenarios.Category() });
			item.IsMoreItem = true;
			item.MoreIcon = "scenarios-lessons-more";
			return item;
		}

		[CacheView]
		public class ItemView : Stack, ITemplate<Item>, ITemplate
		{
			public Item Model = ViewModel.The<Item>();
			public Canvas CompletionProgress = new Canvas();

			public ItemView()
			{
				this.Width(33.Percent());

				// Uses the shared counter, so views 1 and 2 of each three get right padding and
				// view 3 does not. For example, counts 4 and 5 are padded and count 6 is not.
				if (count % 3 != 0)
					Padding.Right(7.5f);

				count++;

				// The progress width is reapplied each time the view is shown or its page is
				// revisited. This picks up conversations completed elsewhere.
				WhenShownOrPageRevisited(() => CompletionProgress.Width(Model.CompletionPercent.Value.Percent()));
			}

			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();

				Style.Padding.Bottom(3.75f);

				var frame = new BorderedFrame().On(v => v.Tapped, () => Model.Tap());

				var icon = new Icon { Placeholder = "GeneralTopic" }
					.Bind("Of", () => Model.Icon)
					.Set(x => x.Style.Width(100.Percent()))
					.Set(x => x.Style.Height(70));

				var spacer = new Spacer()
					.Set(x => x.Style.Height(40.Percent()))
					.Set(x => x.Style.Width(100.Percent()))
					.Set(x => x.Style.Padding(4))
					.Set(x => x.Style.Padding.Bottom(0));

				var middle = new Middle();

				var text = new Regular { Xs = true, Translate = true, TextAlignment = Alignment.Middle, Wrap = true }
					.Bind("Text", () => Model.Text)
					.Bind("TextColor", () => Domain.SolveRioColors.Text2);

				// The progress track is hidden for the "More" tile. Model.IsMoreItem is read once,
				// when the markup is built.
				var row = new Row { ClipChildren = true, Ignored = Model.IsMoreItem }
					.Bind("BackgroundColor", () => Domain.SolveRioColors.Shade1)
					.Set(x => x.Style.Margin.Top(7.5f))
					.Set(x => x.Style.Height = 4)
					.Set(x => x.Style.Margin(vertical: 4, horizontal: 10))
					.Set(x => x.Style.BorderRadius = 1f);

				CompletionProgress.Id = "CompletionProgress";
				CompletionProgress
					.Bind("BackgroundColor", () => Domain.SolveRioColors.Turquoise)
					.Set(x => x.Style.Height = 4);

				await row.Add(CompletionProgress);
				await middle.AddRange(new View[] { text, row });
				await spacer.Add(middle);
				await frame.AddRange(new View[] { icon, spacer });
				await Add(frame);
			}
		}

		public class Item : ViewModel<Context>
		{
			public Item() { }

			public Item(Context context) => Source.Set(context);

			public bool IsMoreItem { get; set; }

			public string MoreIcon { get; set; }

			public Bindable<string> Icon => Source.Get(x => IsMoreItem ? MoreIcon : x.ImageUrl());

			public Bindable<string> Text => Source.Get(x => x.Name);

			public Bindable<string> Completion => CompletionPercent.Get(x => $"{x}%");

			/// <summary>
			/// A null context or one with no conversations gives 0. Otherwise the result is
			/// completed × 100 / total using integer division, so 2 of 3 gives 66. A full count
			/// returns 100 directly.
			/// </summary>
			public Bindable<int> CompletionPercent => Source.Get(x =>
			{
				if (x == null || x.Conversations.None()) return 0;

				var completed = x.Conversations.Count(Domain.UserSession.Current.ScenariosKnowledge.Completed);
				if (completed == x.Conversations.Length) return 100;

				return completed * 100 / x.Conversations.Length;
			});

			public Task Tap()
			{
				if (IsMoreItem)
					return VM.Pages.ScenariosMap.Launch();

				// Free contexts open for everyone, while paid contexts need pro. Anyone else is
				// sent into the lessons purchase flow.
				if (Source.Value.IsFree || BillingContext.Current.HasPro())
					return VM.Pages.ContextLessons.Launch(Source.Value);

				return Domain.Feature.Lessons.Buy();
			}
		}
	}
}
