/*
 * Builds one carousel slide for a WordSense. It shows a title and a phonetic row that play the
 * word's audio when tapped, then the sense type, the definition, an optional example, a
 * translation beside a play button, and a sense note. Most shown values are Bindables derived from
 * Item, so setting Item refreshes the slide. The view tree is assembled once in
 * InitializeFromMarkup, and the title's font size follows its length through a Changed handler
 * attached in the constructor.
 */
using System.Threading.Tasks;
using static UI.Pages.DefinitionPopUp;
using Domain;
using SolveRio;
using Olive;
using Zebble;
using Zebble.Plugin;
using Zebble.Services.Css;
using UI.Modules;

namespace UI.Pages
{
	[EscapeGCop("Auto-generated")]
	[SourceCode("Views/Definition/Parts/WordSenseSlide.zbl")]
	class WordSenseSlide : Stack, IRecyclerCarouselSlide<WordSense>
	{
		protected override async Task InitializeFromMarkup()
		{
			await base.InitializeFromMarkup();
			// A tap anywhere on the frame is forwarded to the play button through TapSense.
			ContentFrame __contentFrame1 = new ContentFrame { Sm = true, AutoFlash = false }.On(x => x.Tapped, TapSense);
			WordTitle.Id = "WordTitle";
			WordTitle.TextAlignment = Alignment.Middle;
			WordTitle.On(x => x.Tapped, TapWord).Bind("Text", () => Title);
			// For a phrase the title already shows the capitalised domain, so this word row is
			// hidden.
			Row __row1 = new Row().On(x => x.Tapped, TapWord).Bind("Ignored", () => IsPhrase).Set(x => x.Style.Margin.Bottom(7.5f));
			SpeakerIcon.Id = "SpeakerIcon";
			SpeakerIcon.Set(x => x.Style.Margin.Right(7.5f));
			Regular __regular1 = new Regular().Bind("Text", () => Word, x => x.PhoneticAndRank());
			Light __light1 = new Light { TextAlignment = Alignment.Justify, Sm = true }.Bind("Text", () => Type).Bind("TextColor", () => Domain.SolveRioColors.Turquoise).Set(x => x.Style.Width(Length.AutoStrategy.Content));
			HRule __hRule1 = new HRule();
			Subtitle __subtitle1 = new Subtitle().Bind("Text", () => Definition).Set(x => x.Style.Margin.Top(15)).Set(x => x.Style.Margin.Bottom(15));
			Zebble.Stack __stack1 = new Zebble.Stack().Bind("Ignored", () => NoExamples);
			SmartText __smartText1 = new SmartText { Italic = true }.Bind("Word", () => Word).Bind("SourceText", () => Examples).Set(x => x.Style.Margin.Bottom(7.5f));
			RowContainer.Id = "RowContainer";
			PlayButton.Id = "PlayButton";
			PlayButton.Bind("Content", () => Item);
			FittedMiddle __fittedMiddle1 = new FittedMiddle().Bind("Ignored", () => NoTranslation);
			// The width is the row width minus the play button width, e.g. 300 - 40 = 260, so the
			// translation wraps beside the button instead of under it.
			Bold b = new Bold(null) { TextAlignment = Alignment.Justify, Wrap = true }.On(x => x.Tapped, TapTranslation).Bind("Text", () => Translation).Bind("TextColor", () => Domain.SolveRioColors.Text4).Set(x => x.Style.Padding(vertical: 7.5f)).Set(x => x.Style.Width = new Length.BindingLengthRequest(RowContainer.Width, PlayButton.Width, (a, y) => a - y));
			await __fittedMiddle1.Add(b);
			// The array order here sets the display order, with the speaker icon first.
			await __row1.AddRange(new View[] { SpeakerIcon, __regular1, __light1 });
			await __stack1.Add(__smartText1);
			await RowContainer.AddRange(new View[] { PlayButton, __fittedMiddle1 });
			// The sense note receives the same Item bindable, so it changes along with the slide.
			await __contentFrame1.AddRange(new View[] { WordTitle, __row1, __hRule1, __subtitle1, __stack1, RowContainer, new UI.Modules.SenseNoteView { Sense = Item } });
			await Add(__contentFrame1);
		}

		/// <summary>
		/// A phrase uses its capitalised domain. If that is empty, or the sense is not a phrase,
		/// the title falls back to the word's text.
		/// </summary>
		Bindable<string> Title => Item.Get(x => (x?.IsPhrase() == true ? x.Domain.CapitaliseFirstLetter() : null).Or(x?.Word.ToString()));
		Bindable<bool> IsPhrase => Item.Get(x => x.IsPhrase());
		Bindable<Word> Word => Item.Get(x => x.Word);
		Bindable<bool> IsPrimary => Item.Get(x => x.Word.PrimarySenseId == x.ID);
		Bindable<string> Type => Item.Get(x => x.Type);
		Bindable<string> Tips => Item.Get(x => x.GetTips().WithSuffix("💡"));
		Bindable<bool> NoTips => Tips.Get(x => x.IsEmpty());
		/// <summary>
		/// This flag and NoTranslation drive the Ignored bindings, so empty sections take up no
		/// space.
		/// </summary>
		Bindable<bool> NoExamples => Examples.Get(x => x.IsEmpty());
		Bindable<string> Definition => Item.Get(x => x.Definition.CapitaliseFirstLetter());
		Bindable<bool> NoTranslation => Translation.Get(x => x.IsEmpty());
		Bindable<string> Examples => Item.Get(x => x.GetPrimaryExample().OrEmpty());
		Bindable<string> Translation => Item.Get(x => x.EffectiveTranslation());
		static User User => UserSession.Current;

		public BigTitle WordTitle = new();
		public VolumeIcon SpeakerIcon = new();
		public Row RowContainer = new();
		public DynamicPlayPauseIcon PlayButton = new();

		public Bindable<WordSense> Item { get; } = new();

		public WordSenseSlide()
		{
			Title.Changed += OnTitleChanged;
		}

		/// <summary>
		/// Titles longer than 15 characters get size 20 and others get 22. A null title compares
		/// false, so it gets 22.
		/// </summary>
		void OnTitleChanged() => WordTitle.Font(size: Title.Value?.Length > 15 ? 20 : 22);

		public override void Dispose()
		{
			Title.Changed -= OnTitleChanged;
			base.Dispose();
		}

		void TapSense() => PlayButton.RaiseTapped();

		void TapWord()
		{
			AnimationEffect.PushBounce(SpeakerIcon, 0.97f, 1.05f);
			// Playback is not awaited, so the bounce animation and the tap handler finish without
			// waiting for the audio.
			AudioContext.Play(Word.Value).RunInParallel();
		}

		async Task TapTranslation()
		{
			// The editor opens only when SenseTranslation.IsAvailable is false.
			if (SenseTranslation.IsAvailable) return;
			await VM.Pages.TranslationEditPopUp.Launch((WordSense)Item);
			Translation.Refresh();
			// An edited translation can wrap to a different number of lines, so the parent
			// carousel recomputes its height.
			this.FindParent<WordSensesCarousel>().AdjustHeight();
		}
	}

}
