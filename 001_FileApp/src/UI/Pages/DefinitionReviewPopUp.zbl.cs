using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;
using System.Threading.Tasks;
namespace UI.Pages;

partial class DefinitionReviewPopUp : BaseFittedPopUp, ITemplate<VM.Pages.DefinitionReviewPopUp>
{
	/// <summary>
	/// Closing defers to the view model.
	/// </summary>
	public override Task TapClose() => Model.TapClose();

	void TapWord()
	{
		AnimationEffect.PushBounce(SpeakerIcon, 0.97f, 1.05f);
		// Playback runs in parallel so the tap handler returns without waiting for the audio.
		AudioContext.Play(Model.Word.Value).RunInParallel();
	}
}
