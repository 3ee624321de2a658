/*
 * A PIN entry page that shows the email address the PIN was sent to, taken from the model. It has
 * a numeric PIN field bound to Model.Pin, a "Log in" button and a "Resend code" link. The content
 * is nested as Middle, then Spacer, then ContentFrame, and placed in Body.
 */
using System.Threading.Tasks;
using VM.Pages;
using Zebble;
using Zebble.Mvvm;
using Zebble.Services.Css;

namespace UI.Pages
{
    [Zebble.CacheView]
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Auth/EnterPin.zbl")]
    class EnterPin : MatchedScrollableNavBarPage, Zebble.ITemplate<VM.Pages.EnterPin>
    {
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            new Middle
            {
                // Submitting the keyboard's Done action on the PIN field and tapping "Log in" both
                // call Model.TapLogin, so login can start from either one.
                await new Spacer
                {
                    await new ContentFrame
                    {
                        new Light { Translate = true, Text = "Your security PIN was sent to:", TextAlignment = Alignment.Center },
                        new Bold { TextAlignment = Alignment.Center }.Bind(nameof(Bold.Text), () => Model.Email).Set(x => x.Style.Margin.Bottom(15)),
                        new SolveRioTextInput { Rounded = true, TextMode = TextMode.Number, TextAlignment = Alignment.Center, Placeholder = "Security PIN", KeyboardActionType = KeyboardActionType.Done }
                            .Bind(nameof(SolveRioTextInput.Text), () => Model.Pin)
                            .On(v => v.UserTextChangeSubmitted, () => Model.TapLogin()).Set(x => x.Style.Margin.Bottom(15)),
                        new PrimaryButton { Text = "Log in", Translate = true }.On(v => v.Tapped, () => Model.TapLogin()).Set(x => x.Style.Margin.Bottom(15)),
                        new Regular { Translate = true, Text = "Resend code", TextAlignment = Alignment.Center }.On(v => v.Tapped, () => Model.TapResend())
                    }
                }
            }.AddTo(this.Body);
        }
        /// <summary>
        /// The model is resolved with The&lt;EnterPin&gt;() at construction, and the Email and Pin
        /// bindings read from it.
        /// </summary>
        public VM.Pages.EnterPin Model = VM.Pages.EnterPin.The<VM.Pages.EnterPin>();
    }
}
