/*
 * Builds the app's five main tabs: Discover, Review, Scenarios, Practice and Progress, each with
 * an icon name and a label. It adds them in one call after the base markup has initialized. Before
 * each render, it turns off flashing and child clipping on every tab.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;
using Olive;

namespace UI.Modules
{
    [EscapeGCop("Auto-generated")]
    [Zebble.Services.Css.SourceCode("Components/Nav/MainTabs.zbl")]
    public class MainTabs : Tabs
    {
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            var discover = new DiscoverSelectTab { IconName = "brain", Text = "Discover" };
            var review = new SolveRioLearningTab { IconName = "copy", Text = "Review" };
            var scenarios = new SolveRioTab<Pages.Scenarios> { IconName = "book", Text = "Scenarios" };
            var practice = new SolveRioTab<Pages.Friends> { IconName = "friends", Text = "Practice" };
            var progress = new ProfileTab { IconName = "user", Text = "Progress" };

            // Adds all five tabs together in this array order.
            await AddRange(new View[] { discover, review, scenarios, practice, progress });
        }

        public override async Task OnPreRender()
        {
            await base.OnPreRender();

            // Runs on every pre-render, so the settings apply to whatever tabs GetTabs returns at
            // that moment.
            foreach (var tab in GetTabs())
                tab.AutoFlash = tab.ClipChildren = false;
        }
    }
}
