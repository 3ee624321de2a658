/*
 * Shows the onboarding email sign-up page, hosting RegisterModule with IsLogin left at its
 * default, unlike LoginWithEmail.
 */
using System.Threading.Tasks;

namespace UI.Pages
{
    [Olive.EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Views/Auth/Register.zbl")]
    class Register : UI.Templates.Onboarding
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            Title = "Continue with email";

            await Container.Add(new Modules.RegisterModule());
        }
    }
}
