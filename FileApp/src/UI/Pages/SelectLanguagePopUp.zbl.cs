/*
 * Shows a language picker pop-up with a search box above a scrolling, recycled list of every
 * Language. Launch stores a callback and clears the selection in static fields, so the open pop-up
 * and its rows share that state. A row tap stores its language, records it to analytics,
 * highlights matching rows and then hands the choice to the callback, or calls
 * Challenge.BackOrLaunch when no callback was given. Typing in the search box re-filters the
 * list's source on a background thread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using UI;
using Zebble;
using Zebble.Device;
using Zebble.Plugin;
using Zebble.Services;
using Zebble.Services.Css;
using Olive;
using Olive.Security;
using Olive.Entities;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using static Zebble.Nav;
using static System.ZebbleExtensions;
using static Zebble.ViewExtensions;
using AsyncEvent = System.Threading.Tasks.Task;
using AsyncEvent_TouchEventArgs = System.Threading.Tasks.Task<Zebble.TouchEventArgs>;
using AsyncEvent_NavigationEventArgs = System.Threading.Tasks.Task<Zebble.NavigationEventArgs>;

namespace UI.Pages
{
	[global::Olive.EscapeGCopAttribute("Auto-generated")]
	[global::Zebble.Services.Css.SourceCodeAttribute("Views/Onboarding/NewFlow/SelectLanguagePopUp.zbl")]
	internal class SelectLanguagePopUp : BaseModal
	{
		/// <summary>
		/// Every analytics event from this picker, both "Open" and "Select", is recorded under this
		/// scope.
		/// </summary>
		static readonly AnalyticsScope OnboardingScope = Analytics.Onboarding[nameof(SelectLanguagePopUp)];
		/// <summary>
		/// Static, so a later Launch replaces the callback of an earlier one.
		/// </summary>
		static Func<Language, Task> Then;
		static Language SelectedLanguage;
		
		/// <summary>
		/// Nests Center, then Stack ("container"), then the search box and a ScrollView holding the
		/// list, whose source starts as the full Language.All.
		/// </summary>
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			global::Zebble.Center __center1 = new global::Zebble.Center();
			global::Zebble.Stack __stack1 = new global::Zebble.Stack()
			{
				CssClass = "container",
			};
			 SearchBox.Id = "SearchBox";
			SearchBox.Placeholder = "Search Language";
			global::Zebble.ScrollView __scrollView1 = new global::Zebble.ScrollView();
			 LanguageListView.Id = "LanguageListView";
			LanguageListView.DataSource = Language.All;
			await __scrollView1.Add(LanguageListView);
			await __stack1.AddRange(new View[] {SearchBox, __scrollView1});
			await __center1.Add(__stack1);
			await Content.Add(__center1);
		}

		public TextInput SearchBox = new();
		public RecyclerListView<Language, SelectLanguagePopUp.LanguageRow> LanguageListView = new();

		[global::Olive.EscapeGCopAttribute("Auto-generated")]
		[global::Zebble.Services.Css.SourceCodeAttribute("Views/Onboarding/NewFlow/SelectLanguagePopUp.zbl")]
		public class LanguageRow : RecyclerListViewItem<Language>
		{
			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();
				// Row taps flash, and each tap runs RowTapped; the bound Name text is null-safe
				// when the row has no item yet.
				AutoFlash = true;
				Tapped.Handle(RowTapped);
				global::Zebble.ImageView __image1 = new global::Zebble.ImageView();
				 Name.Id = "Name";
				Name.CssClass = "primary";
				Name.Bind("Text", () => Item, x => x?.Name);
				await AddRange(new View[] {__image1, Name});
			}

			/// <summary>
			/// Quits quietly when the row is not inside this pop-up or is not bound to a language
			/// yet, so nothing is stored or recorded in that case.
			/// </summary>
			public async Task RowTapped()
			{
				var item = Item.Value;
				var page = FindParent<SelectLanguagePopUp>();
				if (page is null || item is null) return;
				SelectedLanguage = item;
				Analytics.Record(OnboardingScope, "Select", new { Language = SelectedLanguage?.Name });
				await page.SelectActiveLanguages();
			}

			/// <summary>
			/// Sets the "active" pseudo state only when this row's ShortCode equals the selected
			/// one; otherwise OnlyWhen gives the non-active state, clearing an older highlight.
			/// </summary>
			public void SelectActive(Language selected)
			{
				FindDescendent<Stack>().PseudoCssState = "active".OnlyWhen(selected.ShortCode == Item.Value.ShortCode);
			}

			public TextView Name = new();
		}

		/// <summary>
		/// Resets SelectedLanguage to null on each launch, so Done called before any tap passes
		/// null to the callback.
		/// </summary>
		public static Task Launch(Func<Language, Task> then = null, object navParams = null)
		{
			Then = then;
			SelectedLanguage = null;
			return Nav.ShowPopUp<SelectLanguagePopUp>(navParams);
		}

		public async Task Done()
		{
			if (Then is null) await Challenge.BackOrLaunch();
			else await Then(SelectedLanguage);
		}

		/// <summary>
		/// Repaints the highlight on the rows that exist now before continuing the flow the same
		/// way Done does.
		/// </summary>
		public async Task SelectActiveLanguages()
		{
			LanguageListView.Descendents<LanguageRow>().Do(x => x.SelectActive(SelectedLanguage));
			if (Then is null) await Challenge.BackOrLaunch();
			else await Then(SelectedLanguage);
		}

		public override async Task OnInitializing()
		{
			// The header height is set to zero before base initialization runs.
			Header.Height(0);
			await base.OnInitializing();
			SearchBox.UserTextChanged.Handle(OnSearch);
			Analytics.Record(OnboardingScope, "Open");
		}

		/// <summary>
		/// Empty text restores the full list; otherwise only languages whose Name contains the
		/// typed text are kept, for example "an" keeps any name containing "an".
		/// </summary>
		public Task OnSearch() => Thread.Pool.Run(async () =>
		{
			if (SearchBox.Text.Length == 0) await LanguageListView.UpdateSource(Language.All);
			else
			{
				var items = Language.All.Where(i => i.Name.Contains(SearchBox.Text, false)).ToArray();
				await LanguageListView.UpdateSource(items);
			}
		});
	}
}
