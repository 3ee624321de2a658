/*
 * Base page for a screen that picks one setting. It shows a bound title and description, one
 * tappable row for each option that GetItems returns, an OtherOptionsContainer and a Continue
 * button. Tapping a row highlights only that row and keeps its option in Setting. Before
 * rendering, the Continue area is shown with the text "Next" when the navigation parameter
 * IsFromOnboarding is true and ignored otherwise, and rows with no description hide their
 * description text. Subclasses supply the options and can replace the tap and continue behaviour.
 */
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Olive;
    using ExecutionQueueTask = System.Threading.Tasks.Task;
    
    [Olive.EscapeGCopAttribute("Auto-generated")]
    [Zebble.Services.Css.SourceCodeAttribute("Views/Settings/SingleSettingPages/SingleSettingPage.zbl")]
    public class SingleSettingPage : Intro.GoalPage
    {
        /// <summary>
        /// Stays null until a row is tapped. BoxTapped sets it after the highlight is updated.
        /// </summary>
        protected Intro.SettingOption Setting;
        
        public Zebble.TextView descTxt = new Zebble.TextView();
        public Zebble.Stack OtherOptionsContainer = new Zebble.Stack();
        public Zebble.PrimaryButton ContinueButton = new Zebble.PrimaryButton(null);
        /// <summary>
        /// The title text view built in InitializeFromMarkup binds its Text to this, and descTxt
        /// binds to Desc.
        /// </summary>
        public readonly Olive.Bindable<string> IntroTitle = new Olive.Bindable<string>();
        public readonly Olive.Bindable<string> Desc = new Olive.Bindable<string>();
        
        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            // The page title is blanked so the heading comes only from the IntroTitle-bound text
            // view.
            Title = string.Empty;
            var TitleTextView = new TextView
            {
                CssClass = "title"
            }.Bind
            (
                "Text",
                () => IntroTitle
            );
            
            descTxt.Id = "descTxt";
            descTxt.CssClass = "desc";
            descTxt.Bind
            (
                "Text",
                () => this.Desc
            );
            
            await
            (
                Wrapper.AddRange
                (
                    new View[] { TitleTextView, descTxt }
                )
            );
            
            // GetItems is called once, while building the markup. The base version returns an
            // empty list, so a subclass must override it for any rows to appear.
            foreach (var item in GetItems())
            {
                // The "row" CssClass is how SettingBoxes finds these rows, so renaming it breaks
                // both highlighting and description hiding. The option is stored under "Setting"
                // for BoxTapped and OnPreRender to read back.
                var BoxContainer = new Stack
                {
                    CssClass = "row",
                    AutoFlash = false
                }.On
                (
                    x => x.Tapped,
                    BoxTapped
                ).Set
                (
                    x => ((System.Collections.Generic.Dictionary<string, object>)x.Data)["Setting"] = item
                );
                
                var TitleTxt = new TextView
                {
                    CssClass = "row-title",
                    Text = item.Title
                };
                
                var DescriptionTxt = new TextView
                {
                    CssClass = "row-desc",
                    Text = item.Description
                };
                
                await
                (
                    BoxContainer.AddRange
                    (
                        new View[] { TitleTxt, DescriptionTxt }
                    )
                );
                
                await
                (
                    Wrapper.Add
                    (
                        BoxContainer,
                        false
                    )
                );
            }
            
            OtherOptionsContainer.Id = "OtherOptionsContainer";
            var ContinueContainer = new Center();
            
            ContinueButton.Id = "ContinueButton";
            ContinueButton.Text = "Continue";
            ContinueButton.On
            (
                x => x.Touched,
                OnContinueTapped
            ).Set
            (
                x => x.Style.Margin.Top = 20
            );
            
            await
            (
                ContinueContainer.Add
                (
                    ContinueButton,
                    false
                )
            );
            
            await
            (
                Wrapper.AddRange
                (
                    new View[] { OtherOptionsContainer, ContinueContainer }
                )
            );
        }
        
        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            
            if (IsFromOnboarding)
            {
                ContinueButton.Text("Next");
                // ContinueButton.Parent is ContinueContainer, so this shows or ignores the whole
                // centred area, not only the button.
                await ContinueButton.Parent.Revive();
            }
            else
            {
                await ContinueButton.Parent.IgnoredAsync(true);
            }
            
            foreach (var item in SettingBoxes)
            {
                if (item.Data<Intro.SettingOption>("Setting").Description.None())
                {
                    // Index 1 is DescriptionTxt because each row was filled with TitleTxt and then
                    // DescriptionTxt. Reordering them would hide the title instead.
                    await item.AllChildren[1].IgnoredAsync(true);
                }
            }
        }
        
        protected Zebble.Stack[] SettingBoxes
        {
            get
            {
                // Recomputed on every access by walking all descendants. Any Stack anywhere on the
                // page whose CssClass is exactly "row" is included.
                return this.AllDescendents().OfType<Zebble.Stack>().Where(x => x.CssClass == "row").ToArray();
            }
        }
        
        protected virtual async Task BoxTapped(Zebble.TouchEventArgs arg)
        {
            await UIWorkBatch.Run(async () =>
            {
                // Every row is updated, setting "active" on the tapped one and clearing it on the
                // others, so at most one row stays highlighted.
                foreach (var item in SettingBoxes)
                {
                    await item.SetPseudoCssState(@"active", item == arg.View);
                }
            });
            Setting = arg.View.Data<Intro.SettingOption>("Setting");
        }
        
        protected virtual Task OnContinueTapped()
        {
            // The default action just navigates back. Subclasses can override it to act on Setting
            // first.
            return Nav.Back();
        }
        
        private bool IsFromOnboarding
        {
            get
            {
                return Nav.Param<bool>("IsFromOnboarding");
            }
        }
        
        protected virtual List<Intro.SettingOption> GetItems()
        {
            return new List<Intro.SettingOption>();
        }
    }
}
