/*
 * Pop-up that shows a feature's icon, titles and descriptions, an optional square video and a
 * button that opens plans, all bound to a shared view model. Markup setup builds the layout.
 * Initialization then sizes the video area and creates a video frame, which is torn down or
 * rebuilt each time the model's Leave flag changes.
 */
using UI.Modules;
using Zebble;
namespace UI.Pages;
using System.Threading.Tasks;
using Zebble.Mvvm;
using Domain;
[Zebble.CacheView]
[Olive.EscapeGCop("Auto-generated")]
[Zebble.Services.Css.SourceCode("Views/Pro/FeatureDetailPopUp.zbl")]
class FeatureDetailPopUp : BaseFittedPopUp, Zebble.ITemplate<VM.Pages.FeatureDetailPopUp>
{
	public VM.Pages.FeatureDetailPopUp Model = Zebble.Mvvm.ViewModel.The<VM.Pages.FeatureDetailPopUp>();
	public SolveRioImage Image = new SolveRioImage ();
	public VSpacer TextContainer = new VSpacer ();
	public Zebble.Stack VideoContainer = new Zebble.Stack ();
	public PrimaryButton Button = new PrimaryButton ();
	/// <summary>
	/// Current video player, created while Leave is false and disposed and cleared when it becomes
	/// true.
	/// </summary>
	VideoFrame Frame;
	protected override async System.Threading.Tasks.Task InitializeFromMarkup()
	{
		await base.InitializeFromMarkup();
		this.Title = "Get SolveRio Pro";
		Image.Id = "Image";
		Image.Stretch = Zebble.Stretch.Fit;
		Image.Bind("Path", ()=>Model.Icon).Set((x)=>x.Style.Height = 110);
		TextContainer.Id = "TextContainer";
		VideoContainer.Id = "VideoContainer";
		// Hides the whole video area when the model's video URL is empty.
		VideoContainer.Bind("Ignored", ()=>Model.Video.Url, (string x)=>x.IsEmpty());
		Button.Id = "Button";
		Button.Translate = true;
		(Button.Bind("Text", ()=>Model.ButtonText)).On(v=>v.Tapped,()=>Model.SeePlans());
		await TextContainer.AddRange(
new View[]{(new BigTitle { Translate = true }.Bind("Text", ()=>Model.Title)).Bind("TextColor", ()=>(Domain.SolveRioColors.Grape2).OrIfDark(Domain.SolveRioColors.White))
,(new VGap { Sm = true })
,(new Light { Translate = true, TextAlignment = Zebble.Alignment.Center }.Bind("Text", ()=>Model.Description)).Bind("TextColor", ()=>Domain.SolveRioColors.InvertedText)
,(new VGap { Sm = true }.Bind("Ignored", ()=>Model.FullDescription, (string x)=>x.IsEmpty()))
,(new Bold {Translate=true,TextAlignment=Zebble.Alignment.Center}.Bind("Text", ()=>Model.FullDescription)).Bind("Ignored", ()=>Model.FullDescription, (string x)=>x.IsEmpty())}
)
;
		var videoCenter = new Center();
		await videoCenter.Add(VideoContainer);
		await Content.AddRange(
new View[]{Image
,TextContainer
,videoCenter
,(new VGap { Sm = true })
,Button
}
)
;
	}
	public override async Task OnInitializing()
	{
		await base.OnInitializing();
		// Removed again in Dispose so the shared model stops calling into a disposed view.
		Model.Leave.Changed += ResetVideoFrameVoid;
		// The video gets the root height left after the image, text and button, minus 120, capped
		// at the text width; for example 800 - 110 - 200 - 50 - 120 = 320, capped to 300 if the
		// text is 300 wide.
		VideoContainer.Height.BindTo(View.Root.Height, Image.Height, TextContainer.Height, Button.Height, (r, i, c, b) => (r - i - c - b - 120).LimitMax(TextContainer.ActualWidth));
		// Width follows height, keeping the video square.
		VideoContainer.Width.BindTo(VideoContainer.Height);
		await ResetVideoFrame();
	}
	public override void Dispose()
	{
		Model.Leave.Changed -= ResetVideoFrameVoid;
		base.Dispose();
	}
	/// <summary>
	/// Adapts the async reset to the parameterless Changed event; the task is not awaited.
	/// </summary>
	void ResetVideoFrameVoid() => ResetVideoFrame().ConfigureAwait(false);
	async Task ResetVideoFrame()
	{
		// Leaving removes and disposes the player; otherwise a fresh frame is bound to the model's
		// video.
		if (Model.Leave)
		{
			await VideoContainer.ClearChildren();
			Frame.Dispose();
			Frame = null;
		}
		else
		{				
			Frame = new VideoFrame();
			Frame.Model = Model.Video;
			await VideoContainer.Add(Frame);
		}	
	}	
	public override async Task TapClose() { await Model.TapClose(); }
}
