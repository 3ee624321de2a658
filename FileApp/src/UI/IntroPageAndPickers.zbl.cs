/*
 * Declares the view trees for the intro page, the language picker page and the country picker
 * popup. Each InitializeFromMarkup sets ids, texts, CSS classes and bindings on views held in
 * fields, then nests them innermost first into the page Body or the popup Content. The behaviour
 * lives in the matching partial classes: IntroPage supplies its title, description and image
 * through abstract members, the row classes send taps to RowTapped, and the Continue and Confirm
 * buttons call Continue and ConfirmTapped. Both pickers fill a recycler list from the domain
 * type's All collection and place it in a scroll view under a search box.
 */
using System;
using System.Threading.Tasks;
using Olive;
using UI;
using UI.Templates;
using Zebble;
using Zebble.Services;

namespace UI
{
	namespace Pages
	{
		[Zebble.CacheView]
		[EscapeGCop("Auto-generated")]
		[Zebble.Services.Css.SourceCode("Views/Onboarding/IntroPage.zbl")]
		public partial class IntroPage : UI.Templates.NoTabs
		{
			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();
				this.Wrapper.Id = "Wrapper";
				this.Texts.Id = "Texts";
				this.TitleView.Id = "TitleView";
				// GetTitle and GetDescription are abstract, so each concrete intro page supplies
				// its own text. They are read once here and not bound, so later changes to what
				// they return are not shown.
				this.TitleView.Text = GetTitle();
				this.TitleView.CssClass = "title";
				this.DescriptionView.Id = "DescriptionView";
				this.DescriptionView.Text = GetDescription();
				this.DescriptionView.CssClass = "intro";
				// Olive's IsEmpty is true for null or empty, so a page returning either gets an
				// ignored description view. GetDescription is called a second time here instead of
				// reusing the assigned text.
				this.DescriptionView.Ignored = GetDescription().IsEmpty();
				this.ImageContainer.Id = "ImageContainer";
				this.ImageContainer.Set(x =>
				{
					x.Style.BackgroundColor = Colors.Transparent;
				});
				this.Image.Id = "Image";
				// ImageUrl is the abstract property that each concrete intro page overrides.
				this.Image.Path = ImageUrl;
				// Each Set returns the view, so the four style assignments chain. The image fills
				// its canvas, is centred, and has a transparent background like its container.
				this.Image.Set(x =>
				{
					x.Style.Height = 100.Percent();
				}).Set(x =>
				{
					x.Style.Width = 100.Percent();
				}).Set(x =>
				{
					x.Style.BackgroundImageAlignment = Alignment.Middle;
				}).Set(x =>
				{
					x.Style.BackgroundColor = Colors.Transparent;
				});
				this.Buttons.Id = "Buttons";

				// Children are added innermost first: the texts into their stack, the image into
				// its canvas, then all three blocks into Wrapper, which is attached to Body last.
				// Texts and Buttons are the siblings whose heights the image container's height
				// binding subtracts.
				await Texts.AddRange(new Zebble.View[] { TitleView, DescriptionView });
				await ImageContainer.Add(Image);
				await Wrapper.AddRange(new Zebble.View[] { Texts, ImageContainer, Buttons });
				await Body.Add(Wrapper);
			}

			/// <summary>
			/// These fields are created at construction, so both partials can reference them before
			/// InitializeFromMarkup attaches them.
			/// </summary>
			public Container Wrapper = new Container();
			public Stack Texts = new Stack();
			public TextView TitleView = new TextView();
			public TextView DescriptionView = new TextView();
			public Canvas ImageContainer = new Canvas();
			public ImageView Image = new ImageView();
			public Stack Buttons = new Stack();
		}
	}
}

namespace UI
{
	namespace Pages
	{
		[EscapeGCop("Auto-generated")]
		[Zebble.Services.Css.SourceCode("Views/Onboarding/SelectLanguage.zbl")]
		internal partial class SelectLanguage : UI.Templates.NoTabs
		{
			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();
				this.Title = "Native Language";
				this.TitleTextView.Id = "TitleTextView";
				this.TitleTextView.Translate = true;
				this.TitleTextView.Text = "Select translation language";
				this.TitleTextView.CssClass = "title";
				var __center1 = new Center();
				var __stack1 = new Stack()
				{
				    CssClass = "container",
				};
				this.SearchBox.Id = "SearchBox";
				this.SearchBox.Placeholder = "Search Language";
				var __scrollView1 = new ScrollView();
				this.LanguageListView.Id = "LanguageListView";
				// The list starts with every language; OnSearch replaces this source with filtered
				// arrays as the user types.
				this.LanguageListView.DataSource = Domain.Language.All;
				var __center2 = new Center();
				this.ContinueButton.Id = "ContinueButton";
				this.ContinueButton.Text = "Continue";
				// Tapping runs Continue in the other partial, which ignores taps while an earlier
				// one is still being handled.
				this.ContinueButton.On(x => x.Tapped, Continue);

				await __scrollView1.Add(LanguageListView);
				await __stack1.AddRange(new Zebble.View[] { SearchBox, __scrollView1 });
				await __center1.Add(__stack1);
				await __center2.Add(ContinueButton);
				await Body.AddRange(new Zebble.View[] { TitleTextView, __center1, __center2 });
			}

			public SolveRioTextView TitleTextView = new SolveRioTextView();
			public TextInput SearchBox = new TextInput();
			public RecyclerListView<Domain.Language, LanguageRow> LanguageListView = new RecyclerListView<Domain.Language, LanguageRow>();
			public PrimaryButton ContinueButton = new PrimaryButton();

			[EscapeGCop("Auto-generated")]
			[Zebble.Services.Css.SourceCode("Views/Onboarding/SelectLanguage.zbl")]
			public partial class LanguageRow : Zebble.RecyclerListViewItem<Domain.Language>
			{
				protected override async Task InitializeFromMarkup()
				{
				    await base.InitializeFromMarkup();
				    this.AutoFlash = true;
				    // A row tap calls RowTapped, which stores the row's language in the page's
				    // static selection and refreshes the active state of every row.
				    this.Tapped.Handle(RowTapped);
				    var __imageView1 = new ImageView();
				    this.Name.Id = "Name";
				    this.Name.CssClass = "primary";
				    // The binding reads Item, so when the recycler reuses the row for another
				    // language the name follows it; the null-conditional leaves Text null while
				    // Item has no value.
				    this.Name.Bind("Text", () => this.Item, x => x?.Name);

				    await AddRange(new Zebble.View[] { __imageView1, Name });
				}

				public TextView Name = new TextView();
			}
		}
	}
}

namespace UI
{
	namespace Pages
	{
		[EscapeGCop("Auto-generated")]
		[Zebble.Services.Css.SourceCode("Views/Misc/Profile/SelectCountryPopup.zbl")]
		internal partial class SelectCountryPopup : BaseModal
		{
			protected override async Task InitializeFromMarkup()
			{
				await base.InitializeFromMarkup();
				this.TitleTextView.Id = "TitleTextView";
				this.TitleTextView.Translate = true;
				this.TitleTextView.Text = "Select a country";
				this.TitleTextView.CssClass = "title";
				var __center1 = new Center();
				var __stack1 = new Stack()
				{
				    CssClass = "container",
				};
				this.SearchBox.Id = "SearchBox";
				this.SearchBox.Placeholder = "Search Country";
				var __scrollView1 = new ScrollView();
				this.CountryListView.Id = "CountryListView";
				// The list starts with every country; OnSearch swaps in filtered arrays as the
				// search text changes.
				this.CountryListView.DataSource = Domain.Country.All;
				var __center2 = new Center();
				this.ContinueButton.Id = "ContinueButton";
				this.ContinueButton.Text = "Confirm";
				// Confirm passes SelectedCountry to the static CountrySelected callback and then
				// hides the popup.
				this.ContinueButton.On(x => x.Tapped, ConfirmTapped);

				await __scrollView1.Add(CountryListView);
				await __stack1.AddRange(new Zebble.View[] { SearchBox, __scrollView1 });
				await __center1.Add(__stack1);
				await __center2.Add(ContinueButton);
				// The modal's views are attached to Content rather than a page Body.
				await Content.AddRange(new Zebble.View[] { TitleTextView, __center1, __center2 });
			}

			public SolveRioTextView TitleTextView = new SolveRioTextView();
			public TextInput SearchBox = new TextInput();
			public RecyclerListView<Domain.Country, CountryRow> CountryListView = new RecyclerListView<Domain.Country, CountryRow>();
			public PrimaryButton ContinueButton = new PrimaryButton();

			[EscapeGCop("Auto-generated")]
			[Zebble.Services.Css.SourceCode("Views/Misc/Profile/SelectCountryPopup.zbl")]
			public partial class CountryRow : Zebble.RecyclerListViewItem<Domain.Country>
			{
				protected override async Task InitializeFromMarkup()
				{
				    await base.InitializeFromMarkup();
				    this.AutoFlash = true;
				    this.Tapped.Handle(RowTapped);
				    this.FlagImage.Id = "FlagImage";
				    // Path and Text both bind to Item, so a recycled row shows the new country's
				    // flag and English name.
				    this.FlagImage.Bind("Path", () => this.Item, x => x?.FlagImage);
				    this.Name.Id = "Name";
				    this.Name.CssClass = "primary";
				    this.Name.Bind("Text", () => this.Item, x => x?.EnglishName);

				    await AddRange(new Zebble.View[] { FlagImage, Name });
				}

				public ImageView FlagImage = new ImageView();
				public TextView Name = new TextView();
			}
		}
	}
}
