/*
 * Builds the "Lessons" page as a list of categories, each a framed list of tappable context rows.
 * The first two categories are added during markup setup. The rest are added one by one after
 * navigation first completes. The FirstTime flag stops the rest from being added a second time.
 * After rendering, a guide is queued on a Row found in the body. The nested CategoryItem and
 * ContextItem templates get their data through the Item setter, and their bindings read from it.
 */
using System.Threading.Tasks;
using System.Linq;
using Zebble;
using Zebble.Mvvm;
using static Domain.Scenarios;
using VM.Pages;
using System;
using System.Collections.Generic;
using SolveRio;
using UI;
using static VM.Pages.ScenariosMap;
using Domain;
using FenvoNia;
using Olive;
namespace UI.Pages
{
	[Olive.EscapeGCop("Auto-generated"), Zebble.CacheView]
	[Zebble.Services.Css.SourceCode("Views/Practice/Scenarios/ScenariosMap.zbl")]
	class ScenariosMap : ScrollableNavBarPage, ITemplate<VM.Pages.ScenariosMap>
	{
		public VM.Pages.ScenariosMap Model = ViewModel.The<VM.Pages.ScenariosMap>();
		/// <summary>
		/// This flag is cleared on the first completed navigation, so the remaining categories are
		/// appended once only.
		/// </summary>
		bool FirstTime = true;

		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();

			NavBar.Title = "Lessons";
			var upgradeButton = new UpgradeButton();
			await NavBar.Right.Add<UpgradeButton>(upgradeButton);

			// This pairs with Skip(2) in OnNavigationCompleted. With one or two categories, every
			// category is added here and nothing is added later.
			foreach (var e in Model.Categories.Value.Take(2))
				await Body.Add(new CategoryItem { Item = e });
		}

		public override async Task OnRendered()
		{
			await base.OnRendered();
			var row = Body.FindDescendent<Row>();
			// If no Row exists, for example when there are no categories with contexts, no guide
			// is queued.
			if (row is null) return;
			row.EnqueueGuide(new()
			{
				Key = "Lessons-FirstVisit",
				Text = "Pick a topic and practice asking questions and answering them.",
				TappableView = true
			});
			
		}

		protected override async Task OnNavigationCompleted()
		{
			await base.OnNavigationCompleted();

			if (!FirstTime) return;
			FirstTime = false;
			// The remaining categories are added after a 1000 ms pause and then 200 ms apart. Five
			// categories in total means three are added over about 1.6 s.
			await Task.Delay(1000);
			foreach (var item in Model.Categories.Value.Skip(2))
			{
				await Body.Add(new CategoryItem { Item = item });
				await Task.Delay(200);
			}
		}

		public override async Task OnBackTapped() => await Model.TapBack();

		[Zebble.CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Practice/Scenarios/ScenariosMap.zbl")]
		public class CategoryItem : Spacer, ITemplate<VM.Pages.ScenariosMap.CategoryItem>
		{
			public VM.Pages.ScenariosMap.CategoryItem Model = ViewModel.The<VM.Pages.ScenariosMap.CategoryItem>();
			private VM.Pages.ScenariosMap.CategoryItem item;

			public VM.Pages.ScenariosMap.CategoryItem Item
			{
				get => item;
				set
				{
					item = value;
					// Setting Item passes the view model to SetViewModelValue, which the Bind
					// expressions on Model then read from.
					this.Set(x => x.SetViewModelValue(item));
				}
			}

			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();

				var frame = new ContentFrame();
				await frame.AddRange(new View[] { (new Bold { Translate = true }.Bind("Text", () => Model.Name)).Set(p => p.Style.Font.Size = 20).Set(p => p.Style.Padding(7)).Set(p => p.Style.TextColor = "#00A2B2"),
									new VGap { Xs = true }
					});
				await Add(frame);
				// Each context of the category gets its own ContextItem row inside the same frame,
				// after the title and gap.
				foreach (var e in Model.Contexts.Value)
					await frame.Add(new ContextItem { Item = e });
			}
		}

		[Zebble.CacheView, Olive.EscapeGCop("Auto-generated"), Zebble.Services.Css.SourceCode("Views/Practice/Scenarios/ScenariosMap.zbl")]
		public class ContextItem : Stack, ITemplate<VM.Pages.ScenariosMap.ContextItem>
		{
			public VM.Pages.ScenariosMap.ContextItem Model = ViewModel.The<VM.Pages.ScenariosMap.ContextItem>();
			public Light Completed = new();
			private VM.Pages.ScenariosMap.ContextItem item;

			public VM.Pages.ScenariosMap.ContextItem Item
			{
				get => item;
				set
				{
					item = value;
					this.Set(x => x.SetViewModelValue(item));
				}
			}

			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();

				// Tapping anywhere on the row calls Model.Enter.
				var row = new Row { }.On(x => x.Tapped, () => Model.Enter());

				// The 66 holder has a radius of 33, half its size, which makes it a circle. The 60
				// image sits at an offset of 3 and is also circular, leaving a 3-unit band filled
				// by the ring's 3-unit border.
				var imageHolder = new Canvas().Set(x => x.Style.Height = 66)
					.Set(x => x.Style.Width = 66).Set(x => x.Style.BorderRadius = 33f);

				var image = new LazyImage { Absolute = true }.Bind("Path", () => Model.ImageUrl).
					Set(x => x.Style.Height = 60).Set(x => x.Style.Width = 60).Set(x => x.Style.X = 3f).Set(x => x.Style.Y = 3f).Set(x => x.Style.BorderRadius = 30f);

				var badge = new ProBadge().Bind("Required", () => Model.IsRequired).Set(x => x.Style.Height = 60).Set(x => x.Style.Width = 60).Set(x => x.Style.Margin(3));

				var ring = new Canvas { Absolute = true }.Set(x => x.Style.Height = 66)
					.Set(x => x.Style.Width = 66).Set(x => x.Style.Border = new(3f, "#00A2B2")).Set(x => x.Style.BorderRadius = 33f);

				var texts = new Spacer { Xs = true };
				var name = new Bold(null) { Translate = true, Wrap = false }.Bind("Text", () => Model.Name);
				Completed.Set(x => x.Id = "Completed").Set(x => x.Translate = true).Set(x => x.Xs = true).Bind("Text", () => Model.Completion);

				var chevronHolder = new FittedMiddle();
				var chevron = new Chevron()
					.Bind("Active", () => Model.IsActive)
					.Bind("Completed", () => Model.IsCompleted);

				// the right most border
				var rightBorder = new Canvas().Bind("Ignored", () => Model.IsIgnored).Set(x => x.Style.Height = 15).Set(x => x.Style.Width = 35).Set(x => x.Style.Border = new()
				{
					Right = 5,
					Color = "#00A2B2"
				});

				// The ring is added last so that it sits above the image and the badge.
				await imageHolder.AddRange(new View[] { image, badge, ring });
				await texts.AddRange(new View[] { name, new VGap { Xs = true }, Completed });
				await chevronHolder.Add(chevron);
				await row.AddRange(new View[] { imageHolder, texts, chevronHolder });
				// The right border is stacked under the row and is bound to IsIgnored through the
				// Ignored property.
				await AddRange(new View[] { row, rightBorder });
			}
		}
	}
}
