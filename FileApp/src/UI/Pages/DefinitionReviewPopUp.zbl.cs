/*
 * Builds a popup that shows a word's review details (title, type, phonetics and rank, meaning,
 * translation) bound to its view model, and plays the word's audio when the title is tapped. Close
 * and Show taps are passed to the model.
 */
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;
using System.Threading.Tasks;
namespace UI.Pages;

partial class DefinitionReviewPopUp : BaseFittedPopUp, ITemplate<VM.Pages.DefinitionReviewPopUp>
{
	public VM.Pages.DefinitionReviewPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.DefinitionReviewPopUp>();
	public SpeakerIcon SpeakerIcon = new SpeakerIcon();

	protected override async Task InitializeFromMarkup()
	{
		await base.InitializeFromMarkup();
		// Tapping anywhere on the title row, including the speaker icon, runs TapWord.
		var title = new Row().Set(x => x.Tapped.Handle(TapWord));
		await title.AddRange(new Bold().Bind("Text", () => Model.Title), SpeakerIcon.Id("SpeakerIcon"));
		// The Show button is left out of layout whenever Model.IgnoreButtons is true.
		await Content.AddRange(title,
			new Light().Bind("Text", () => Model.Type),
			new Light().Bind("Text", () => Model.PhoneticAndRank),
			new Regular().Bind("Text", () => Model.PrimaryMeaning),
			new Regular().Bind("Text", () => Model.PrimaryTranslation),
			new PrimaryButton { Text = "Show" }.Bind(x => x.Ignored, () => Model.IgnoreButtons).On(x => x.Tapped, () => Model.TapShow()));
	}

	public override Task TapClose() => Model.TapClose();

	void TapWord()
	{
		AnimationEffect.PushBounce(SpeakerIcon, 0.97f, 1.05f);
		// Playback is started without being awaited, so TapWord returns at once.
		AudioContext.Play(Model.Word.Value).RunInParallel();
	}
}
