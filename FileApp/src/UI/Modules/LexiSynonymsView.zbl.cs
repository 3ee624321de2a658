/*
 * Shows a "Compare with" card for a word: one tappable button per comparison from the word's
 * content, an analysis panel for the chosen comparison, and a background image for the compared
 * word. The markup half creates the Buttons, ComparisonContainer, BGContainer and BG fields and
 * nests them. OnInitialized then gets the comparisons through CreateButtons, fills the button row
 * and loads the first button, or hides the whole view when there are none. Load serves both that
 * first call and every button tap. It swaps the highlight and panel text at once, and it fades the
 * background out and back in only once the view is already shown.
 */
namespace UI.Modules
{
    using Domain;
    using static Domain.WordContent;
    using Olive;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Zebble;
    
    
    [global::Olive.EscapeGCop("Auto-generated")]
    [global::Zebble.Services.Css.SourceCodeAttribute(@"Views/Learn/Challenge/Learning/Components/LexiSynonymsView.zbl")]
    internal partial class LexiSynonymsView : global::Zebble.Stack, global::Zebble.ITemplate
    {
        private readonly global::Domain.Word Word;
        
        protected override async global::System.Threading.Tasks.Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.ClipChildren = false;
            global::Zebble.Stack __stack1 = new global::Zebble.Stack();
            __stack1.Set(x =>
            {
                x.Style.Padding(default(System.Nullable<float>), 25, 10);
            }
            );
            global::UI.Modules.CardTitle __cardTitle1 = (new global::UI.Modules.CardTitle() {
                    Translate = true,
                    Text = "Compare with"}).Set(x =>
            {
                x.Style.Margin.Bottom = 10;
            }
            );
            this.Buttons.Id = "Buttons";
            Buttons.Set(x =>
            {
                x.Style.Margin.Top = 10;
            }
            );
            this.ComparisonContainer.Id = "ComparisonContainer";
            this.ComparisonContainer.ClipChildren = false;
            this.BGContainer.Id = "BGContainer";
            BGContainer.Set(x =>
            {
                x.Style.Margin.Top = 15;
            }
            ).Set(x =>
            {
                x.Style.BorderRadius = 5;
            }
            );
            this.BG.Id = "BG";
            BG.NoRank = true;
            global::UI.Modules.SeparatorLine __separatorLine1 = new global::UI.Modules.SeparatorLine();
            // BG sits inside BGContainer, so the opacity animations that Load runs on the
            // container also fade the background.
            await BGContainer.Add(BG);
            await __stack1.AddRange(__cardTitle1, Buttons, ComparisonContainer, BGContainer);
            await this.AddRange(__stack1, __separatorLine1);
        }
        
        public global::CenteredFlowLayout Buttons = new global::CenteredFlowLayout();
        
        public global::Zebble.Stack ComparisonContainer = new global::Zebble.Stack();
        
        public global::Zebble.Canvas BGContainer = new global::Zebble.Canvas();
        
        public global::WordBackground BG = new global::WordBackground();
    }
}
namespace UI.Modules
{
    using Domain;
    using static Domain.WordContent;
    using static Olive.OliveExtensions;
    using Olive;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Zebble;
    
    
    internal partial class LexiSynonymsView : Stack
    {
        public LexiSynonymsView(Word word) => Word = word;
        
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            // The background container keeps its height at 65% of its width. For example, a
            // container 300 wide becomes 195 high.
            BGContainer.Height.BindTo(BGContainer.Width, x => x * 0.65f);
            var buttons = await CreateButtons();
            // Clearing the buttons, adding the new ones and loading the first one all run inside a
            // single UIWorkBatch.
            await UIWorkBatch.Run(async () =>
            {
                // ClearChildren instead of Clear to prevent previously loaded synonym image.
                await Buttons.ClearChildren();
                await Buttons.AddRange(buttons);
                // With no comparisons the view hides itself rather than show an empty card.
                // Otherwise the first button is selected, so the panel and background start
                // filled.
                if (buttons.None())
                    await this.IgnoredAsync();
                else
                    await Load(buttons.First());
            });
            // Height is recomputed once children have been added. OnPreRender repeats this so the
            // stack's height matches its content.
            Height.Update();
        }
        
        public override async Task OnPreRender()
        {
            await base.OnPreRender();
            Height.Update();
        }
        
        async Task<SynonymView[]> CreateButtons()
        {
            var result = new List<SynonymView>();
            
            // Each comparison becomes one button, and tapping it calls Load with that button.
            foreach (var comparison in await Word.Content().Get(x => x.GetComparisons()))
            {
                var button = new SynonymView(comparison);
                button.Tapped.Handle(() => Load(button));
                result.Add(button);
            }
            
            return result.ToArray();
        }
        
        async Task Load(SynonymView tapped)
        {
            // This is captured before the batch runs. While the view is not yet shown, the
            // background loads directly inside the batch, with no fade.
            var first = !IsShown;
            
            await UIWorkBatch.Run(async () =>
            {
                // Every sibling SynonymView loses its highlight before the tapped one gets it, so
                // only the tapped button stays highlighted.
                tapped.CurrentSiblings<SynonymView>().Do(x => x.Highlighted = false);
                tapped.Highlighted = true;
                // The panel holds a single ExpandableContent. The previous one is removed before
                // the tapped comparison's text is added.
                await ComparisonContainer.ClearChildren();
                await ComparisonContainer.Add(new ExpandableContent { Word = Word, OtherWord = tapped.Word, Text = tapped.Analysis });
                if (first) await BG.Load(tapped.Word);
            });
            
            // On later taps the container fades to 0.2 opacity over 300 ms. The new background
            // then starts loading without being awaited, and after a 100 ms wait the container
            // fades back to full opacity over 500 ms.
            if (!first)
            {
                await BGContainer.Animate(300.Milliseconds(), style: AnimationEasing.ExpOut, action: x => x.Opacity(0.2f));
                RunInParallel(BG.Load(tapped.Word));
                await Task.Delay(100.Milliseconds());
                await BGContainer.Animate(500.Milliseconds(), style: AnimationEasing.ExpOut, action: x => x.Opacity(1));
            }
        }
        
        /// <summary>
        /// Button for one comparison. It shows the comparison's Form and exposes the other word and
        /// the analysis text that Load puts into the panel.
        /// </summary>
        class SynonymView : TextView
        {
            Comparison Comparison;
            
            public Word Word => Comparison.Other;
            
            public string Analysis => Comparison.Analysis;
            
            public SynonymView(Comparison comparison)
            {
                // Sets up a rounded chip 36 high with auto width. The right and bottom margins of
                // 5 space the chips apart inside the flow layout.
                this.Padding(0).Padding(horizontal: 8).BorderRadius(10).TextAlignment(Alignment.Centered)
                    .Size(Length.Auto, 36)
                    .Font(size: 13).Margin(right: 5, bottom: 5)
                    .Set(x => x.AutoFlash = false);
                Comparison = comparison;
                Text = comparison.Form;
            }
            
            /// <summary>
            /// The resting background is chosen from dark mode at the moment Highlighted is set.
            /// </summary>
            Color DefaultBackground
                => Session.IsDark ? SolveRioColors.Grey2 : SolveRioColors.Cloud;
            
            /// <summary>
            /// Write-only. True applies the brand green background with white text, and false
            /// restores the default background and the normal text colour.
            /// </summary>
            public bool Highlighted
            {
                set => this.Background(value ? SolveRioColors.BrandGreen : DefaultBackground).TextColor(value ? SolveRioColors.White : SolveRioColors.Text);
            }
        }
    }
}
