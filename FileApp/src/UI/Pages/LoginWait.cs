/*
 * A waiting page with a centred spinner, a "Please wait" title and a "Loading your data…" line,
 * nested as Middle, Spacer, ContentFrame inside Body. It has no bindings or tap handlers.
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
    [Zebble.Services.Css.SourceCode("Views/Auth/LoginWait.zbl")]
    class LoginWait : BasePage, Zebble.ITemplate<VM.Pages.LoginWait>
    {
        protected override async System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // The 15-unit top margin and 7.5-unit bottom margin on the title space it between the
            // spinner and the loading line.
            new Middle
            {
                await new Spacer
                {
                    await new ContentFrame
                    {
                        await new Center { await new SpinnerIcon() },
                        new Bold { Text = "Please wait", TextAlignment = Alignment.Center }.Set(x => x.Style.Margin.Top(15)).Set(x => x.Style.Margin.Bottom(7.5f)),
                        new Light { Text = "Loading your data…", TextAlignment = Alignment.Center }
                    }
                }
            }.AddTo(this.Body);
        }
        public VM.Pages.LoginWait Model = VM.Pages.LoginWait.The<VM.Pages.LoginWait>();
    }
}
