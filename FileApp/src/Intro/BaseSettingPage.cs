/*
 * Base for intro setting pages: sets the green CSS class, initialises, then adds a Wrapper
 * container to the body.
 */
using System.Threading.Tasks;
using UI.Templates;
using Zebble;

namespace Intro
{
    public abstract class BaseSettingPage : NoTabs
    {
        public Container Wrapper = new Container().Id("Wrapper");

        public override async Task OnInitializing()
        {
            CssClass = "green";

            await base.OnInitializing();

            await Body.Add(Wrapper);

        }
    }
}
