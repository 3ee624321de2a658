/*
 * A tab that opens the challenge page and shows a red badge with the number of reviews due. The
 * badge is added at initialization with the current count. It is refreshed whenever the tab is
 * shown or its page is revisited, hidden when the count is zero, and widened as the count gains
 * digits.
 */
namespace UI.Modules;

using Domain;
using Zebble;

public class SolveRioLearningTab : SolveRioTab
{
    TextView ReviewCount;

    public SolveRioLearningTab()
    {
        ReviewCount = new TextView { Id = "ReviewCount" }
            .Background(Colors.Red)
            .Font(10, color: Colors.White)
            .ZIndex(10)
            .Round(18)
            .Size(18)
            .TextAlignment(Alignment.Center)
            .Margin(right: 45)
            ;
    }

    public override async Task OnInitializing()
    {
        await base.OnInitializing();
        await Add(ReviewCount.Text($"{ReviewsDue}"));    
        await WhenShownOrPageRevisited(UpdateCount);
    }

    public override Type TargetPageType
    {
        get => typeof(UI.Pages.Challenge);
        // The setter ignores its value, so the target page is always the challenge page.
        set { }
    }

    protected override Task HandleTapped() => VM.Pages.Challenge.Launch();

    /// <summary>
    /// Counts due learnings that have a value and are available, then adds a fixed AI learning
    /// count when any AI chat challenge type is available; the count is recomputed on every read.
    /// </summary>
    int ReviewsDue => UserSession.Current.Learnings.Due().Where(c => c.HasValue()).Where(x => x.IsAvailable()).Count() +
        (CardExtensions.AvailableAiChatChallengeType().HasAny() ? Domain.Cards.AiLearningCount : 0);

    int GetReviewCountWidth()
    {
        var width = 0;
        var length = ReviewsDue.ToString().Length;

        // Width grows with the digit count: 7 or 42 give 18, 150 gives 24, 1200 gives 30, and five
        // or more digits give 34.
        switch (length)
        {
            case 1: width = 18; break;
            case 2: width = 18; break;
            case 3: width = 24; break;
            case 4: width = 30; break;
            default: width = 34; break;
        }

        return width;
    }

    public async Task UpdateCount()
    {
        // Finds the badge by its Id among the descendants; First throws when nothing matches, so
        // this needs OnInitializing to have added the badge.
        var notice = AllDescendents().OfType<TextView>().Where(x => x.Id == "ReviewCount").First();
        if (ReviewsDue == 0)
            await ReviewCount.IgnoredAsync();
        else
        {
            await ReviewCount.IgnoredAsync(false);
            notice.Text = $"{ReviewsDue}";
        }

        notice.Height(18).Width(GetReviewCountWidth()).Round(); 
    }
}
