/*
 * A bare page template: a safe area holding a single Body stack, with no nav bar. It takes the
 * root's background colour and hides any MainTabs under the root once shown.
 */
using System.Threading.Tasks;
using Zebble;
using Domain;
using UI.Pages;
using UI.Modules;

namespace UI.Templates
{
    class Empty : Page
    {
        public SafeArea SafeAreaContainer = new SafeArea();
        public Stack Body;

        protected async override Task InitializeFromMarkup()
        {
            // The dark state comes from the session and is set before the base builds the markup.
            await SetPseudoCssState("dark", Session.IsDark);

            await base.InitializeFromMarkup();

            await Add(SafeAreaContainer);

            await SafeAreaContainer.Add(Body = new Stack().Id("Body"));

            // Through the overridden setter, this also colours the safe area.
            BackgroundColor = Root.BackgroundColor;

            await WhenShown(() =>
            {
                // The null check keeps this harmless when no MainTabs exists.
                Root.FindDescendent<MainTabs>()?.Visible(false);
            });
        }

        public override Color BackgroundColor
        {
            get => base.BackgroundColor;
            set => SafeAreaContainer.BackgroundColor = base.BackgroundColor = value;
        }
    }
}
