/*
 * Builds the email entry page inside one MatchedSpacer. It holds an image, a centred email input
 * whose text is bound to Model.Email, a filler, a Next button and a privacy note. The keyboard's
 * Send action and the Next button both call Model.TapNext, so the two paths end in the same
 * handler. When Domain.Session.SmallDevice is true, the image and the filler are marked Ignored,
 * which leaves the input and button higher on the screen.
 */
namespace UI.Pages;

using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;

[CacheView, Olive.EscapeGCop("Auto-generated"), global::Zebble.Services.Css.SourceCode("Views/Auth/EnterEmail.zbl")]
partial class EnterEmail : MatchedScrollableNavBarPage, ITemplate<VM.Pages.EnterEmail>, ITemplate
{
	#pragma warning disable
	public VM.Pages.EnterEmail Model = ViewModel.The<VM.Pages.EnterEmail>();
	protected override async Task InitializeFromMarkup()
	{
		await base.InitializeFromMarkup();
		var __matchedSpacer1 = new MatchedSpacer();
		// The image is fitted into a height of 260 with 30 below it, and it is bound to Ignored so
		// small devices skip it.
		var __solveRioImage1 = new SolveRioImage {}.Set(x => x.Path = "images/onboarding/login-with-email.png").Set(x => x.Stretch = Zebble.Stretch.Fit).Set(x => x.Style.Height = 260).Set(x => x.Style.Margin.Bottom = 30f)
		.Bind(x=>x.Ignored, ()=>Domain.Session.SmallDevice);
		// The input uses the email text mode, the Send keyboard action and centred text.
		// UserTextChangeSubmitted routes a keyboard submit to the same TapNext call as the button.
		var __solveRioTextInput1 = new SolveRioTextInput {}.Set(x => x.KeyboardActionType = Zebble.KeyboardActionType.Send).Set(x => x.TextMode = Zebble.TextMode.Email).Set(x => x.Rounded = true).Set(x => x.Placeholder = "Your email address").Set(x => x.TextAlignment = Zebble.Alignment.Center).Bind(x => x.Text, () => Model.Email)

		.On(x => x.UserTextChangeSubmitted, () => Model.TapNext());
		var __filler1 = new Filler()
		.Bind(x=>x.Ignored, ()=>Domain.Session.SmallDevice);
		// The Next button has 30 of space above it and 7.5 below it, and the privacy note follows
		// with 30 beneath.
		var __primaryButton1 = new PrimaryButton { Translate = true }.Set(x => x.Text = "Next").Set(x => x.Style.Margin.Top = 30f).Set(x => x.Style.Margin.Bottom = 7.5f)
		.On(x => x.Tapped, () => Model.TapNext());
		var __info1 = new Info { Translate = true }.Set(x => x.Text = "We respect your privacy. We will not spam you, or share your email with third parties.").Set(x => x.Style.Margin.Bottom = 30f);
		await __matchedSpacer1.AddRange(__solveRioImage1, __solveRioTextInput1, __filler1, __primaryButton1, __info1);
		await Body.Add(__matchedSpacer1);
	}
	#pragma warning restore
}
