/*
 * Page that shows a carousel of video guides with a close icon in the nav bar. Both going back and
 * closing stop every video player inside the carousel before handing control to the base page or
 * the model.
 */
using UI.Modules;
using Zebble;
using Domain;
namespace UI.Pages;
using System.Threading.Tasks;
using Zebble.Mvvm;
using Zebble;
[Zebble.CacheView]
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.Css.SourceCode("Views/Pro/VideoGuide.zbl")]
class VideoGuide : ScrollableNavBarPage, Zebble.ITemplate<VM.Pages.VideoGuide>
{
	public VM.Pages.VideoGuide Model = Zebble.Mvvm.ViewModel.The<VM.Pages.VideoGuide>();
	public UI.Modules.VideoGuideCarousel VideoGuides = new UI.Modules.VideoGuideCarousel ();
	protected override async System.Threading.Tasks.Task InitializeFromMarkup()
	{
		await base.InitializeFromMarkup();
		this.NavBar.Title = "How to use SolveRio";
		VideoGuides.Id = "VideoGuides";
		var guidesSpacer = new HSpacer();
		await guidesSpacer.Add(VideoGuides);
		await NavBar.Right.Add((new XIcon().On(v=>v.Tapped,()=> TapClose())).Set((x)=>x.Style.Margin((float?)5)));
		await Body.Add(guidesSpacer);
	}
	public override Task OnBackTapped() { StopVideo(); return base.OnBackTapped(); }
	/// <summary>
	/// Stops the player of each VideoFrame anywhere under the carousel, so no video keeps playing
	/// after the page is left.
	/// </summary>
	void StopVideo() => VideoGuides.AllDescendants<VideoFrame>().Do(x =>x.Player.Stop());
	Task TapClose() { StopVideo(); return Model.TapClose(); }
}
