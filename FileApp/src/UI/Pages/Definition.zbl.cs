/*
 * Builds the page's views from markup. The left of the nav bar holds a tappable stack with the
 * title, speaker icon and subtitle. The right holds the close button and the animation, and either
 * one calls Exit when tapped. The body holds the offensive-word warning, the senses carousel and
 * the card list. HandlePanning links a view's pan events to the gesture handlers; ConfigureActions
 * calls it for the continue button or the footer.
 */
using Zebble; using System.Threading.Tasks; using Domain; using System.Diagnostics.CodeAnalysis; using Olive; using System;
using Zebble.Services.Css;

namespace UI.Pages
{
[EscapeGCop("Auto-generated")]
[SourceCode("Views/Definition/Definition.zbl")]
internal partial class Definition 
{
    private static readonly AnalyticsScope OnboardingScope;
    public Bold TitleView = new Bold();
    public Row SubtitleRow = new Row();
    public TextView SubTitleView = new TextView();
    public PrimaryButton ContinueButton = new PrimaryButton();
    public Lottie ContinueAnimation = new Lottie();
    public UI.Modules.OffensiveWarning Insult = new UI.Modules.OffensiveWarning();
    public UI.Modules.WordSensesCarousel Senses = new UI.Modules.WordSensesCarousel();
    public Stack TheList = new Stack();
    
    
    protected async override Task InitializeFromMarkup() 
    {
        await base.InitializeFromMarkup(); 
        Title = string.Empty;
        // Tapping the title stack speaks the word.
        var __stack1 = new Stack { ClipChildren = false }.On(x => x.Tapped, OnWordTapped);
            TitleView.Id("TitleView").Wrap(true).Set(x => x.Style.Font.Size = 24).Set(x => x.Style.Margin.Top = 10);
            SubtitleRow.Id("SubtitleRow");
                 await SubtitleRow.AddRange(
                     new SpeakerIcon().Set(x => x.Style.Height = 18).Set(x => x.Style.Width = 18).Set(x => x.Style.Padding(0)).Set(x => x.Style.Margin(left: 0, right: 5, top: 0, bottom: 0)
                     ),
                     SubTitleView.Id("SubTitleView").Wrap(false)
                 );
            
            await __stack1.AddRange(
                TitleView,
                SubtitleRow
            );
        await NavBar.Left.Add(__stack1);
     // A 40×40 button with radius 20, so a circle showing ✕, until ConfigureActions may relabel it
     // "Continue".
     ContinueButton.Id("ContinueButton").Text("✕").BackgroundColor(Domain.SolveRioColors.Text).TextColor(Domain.SolveRioColors.Frame).On(x => x.Tapped, Exit).Set(x => x.Style.Height = 40).Set(x => x.Style.Width = 40).Set(x => x.Style.Font.Size = 16).Set(x => x.Style.Padding(12)).Set(x => x.Style.Margin.Top = 13).Set(x => x.Style.BorderRadius = 20);
            // The animation starts ignored; ConfigureActions enables it for purposes other than
            // home and preview.
            ContinueAnimation.Id("ContinueAnimation").Ignored(true).On(x => x.Tapped, Exit).Set(x => x.Style.Height = 50).Set(x => x.Style.Width = 50).Set(x => x.Style.Margin.Top = 10).Set(x => x.Style.Margin.Right = 10);
        
        await NavBar.Right.AddRange(
            ContinueButton,
            ContinueAnimation
        );
        Insult.Id("Insult");
            Senses.Id("Senses");
            // RenderCard adds the queued cards to this list.
            TheList.Id("TheList").BackgroundColor(Domain.SolveRioColors.Frame)
                    .Set(x => x.Style.Padding.Bottom = 80);
        
        await Body.AddRange(
            Insult,
            Senses,
            TheList
        );
    }
    
    void HandlePanning(View target){
        // Panning is subscribed through FullEvent so that each event's arguments reach
        // OnPanningHandle.
        target.Panning.FullEvent += OnPanningHandle;
        target.PanFinished.Handle(OnPanFinishedHandle);
        // Requests that gesture events be raised on the UI thread.
        RaiseGesturesOnUIThread();
    }
}
}
