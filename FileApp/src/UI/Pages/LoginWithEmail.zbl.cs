/*
 * Shows a titleless page hosting RegisterModule with IsLogin set, so the shared email form runs in
 * login mode.
 */
using System.Threading.Tasks;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Auth/LoginWithEmail.zbl")]
    class LoginWithEmail : UI.Templates.NavbarPageEmpty
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            Title = string.Empty;

            await Body.Add(new Modules.RegisterModule() { IsLogin = true });
        }
    }
}
