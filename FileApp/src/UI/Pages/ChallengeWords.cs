/*
 * Shows the words a user must use in a chosen challenge and starts the challenge with them. The
 * word list is chosen when the view model's Leave value changes to false, and the tags are cleared
 * when it changes to true; a RefreshedTag change redraws a single tag. The same Words array feeds
 * the tags and the Start launch, so the words shown are the words played.
 */
namespace UI.Pages;

using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;

[CacheView]
[Olive.EscapeGCop("Auto-generated")]
class ChallengeWords : ScrollablePage, ITemplate<VM.Pages.ChallengeWords>
{
    /// <summary>
    /// Upper limit on the list; fewer words appear when the challenge's pool is smaller.
    /// </summary>
    const int WordsPerChallenge = 8;
    /// <summary>
    /// Up to this many entries are random words the user certainly knows.
    /// </summary>
    const int KnownWordsPerChallenge = 3;
    Word[] Words;

    public VM.Pages.ChallengeWords Model = Zebble.Mvvm.ViewModel.The<VM.Pages.ChallengeWords>();
    public Regular Subtitle = new Regular();
    public FlowLayout WordsContainer = new FlowLayout();

    protected override async Task InitializeFromMarkup()
    {
        await base.InitializeFromMarkup();

        this.Bind("BackgroundColor", () => SolveRioColors.Shade1);

        var banner = new Modules.TypedContextBanner<VM.Pages.ChallengeWords> { AvatarWidth = 0.35f }
            .Bind("Context", () => Model.Challenge, x => x.Context)
            .Bind("Title", () => Model.Challenge, x => x.Person.Statement())
            .Bind("Subtitle", () => Model.Challenge, x => x.Backstory)
            .Bind("Person", () => Model.Challenge, x => x.Person);

        var outerSpacer = new Spacer { Lg = true };
        var innerSpacer = new Spacer { Lg = true }.Bind("BackgroundColor", () => SolveRioColors.Frame);

        var wordsTitle = new BigTitle { Text = "Words", Translate = true, TextAlignment = Alignment.Middle };
        var gap1 = new VGap { Sm = true };

        Subtitle.Id = "Subtitle";
        Subtitle.Translate = true;
        Subtitle.Text = "In this challenge, you should correctly use all of the following words:";

        var gap2 = new VGap { Lg = true };

        WordsContainer.Id = "WordsContainer";

        var gap3 = new VGap { Xl = true };
        var readyTitle = new BigTitle { Text = "Ready?", Translate = true, TextAlignment = Alignment.Middle };
        var gap4 = new VGap { Sm = true };

        var center = new Center();
        var startButton = new PrimaryButton { Text = "Start", Translate = true }
            .On(x => x.Tapped, StartTapped);

        await center.Add(startButton);
        await innerSpacer.AddRange(new View[] { wordsTitle, gap1, Subtitle, gap2, WordsContainer, gap3, readyTitle, gap4, center });
        await outerSpacer.Add(innerSpacer);
        await Body.AddRange(new View[] { banner, outerSpacer });
    }

    void ResetState()
    {
        if (Model.Leave.Value) ClearWordsContainer().RunInParallel();
        else
        {
            // ChallengeChanged must fill Words before CreateWords reads it.
            ChallengeChanged();
            CreateWords(); // Async, in parallel
        }
    }

    void ChallengeChanged()
    {
        var pool = Model.Challenge.Value.GetWords();

        // Known picks come first, then the rest of the pool: unknown words by rising rank, then
        // known words by falling rank. E.g. an unknown word of rank 500 sorts by 500 and a known
        // one of rank 300 by 19700, so the unknown one comes first. Distinct drops repeats of the
        // known picks before the cut to eight.
        Words = pool.Where(x => User.Knowledge.CertainlyIncludes(x))
            .Randomize().Take(KnownWordsPerChallenge)
            .Concat(pool.OrderBy(x => User.Knowledge.Includes(x) ? 20000 - x.Rank : x.Rank).Distinct())
            .Distinct().Take(WordsPerChallenge).ToArray();
    }

    Task CreateWords() => UIWorkBatch.Run(async () =>
    {
        await WordsContainer.AddRange(Words.Select(x => new WordTag(x)));
    });

    Task ClearWordsContainer() => WordsContainer.ClearChildren();

    Task StartTapped() => VM.Pages.ScenarioChallenge.Launch(Model.Challenge.Value, Words.ToList());

    public override async Task OnInitialized()
    {
        await base.OnInitialized();
        // Both handlers are removed in Dispose so the view model stops calling into a disposed
        // page.
        Model.Leave.Changed += ResetState;
        Model.RefreshedTag.Changed += UpdateWordTag;
    }

    public override void Dispose()
    {
        Model.Leave.Changed -= ResetState;
        Model.RefreshedTag.Changed -= UpdateWordTag;
        base.Dispose();
    }

    void UpdateWordTag()
    {
        // Only the first tag whose word matches is refreshed; no match does nothing.
        WordsContainer.Descendents<WordTag>().FirstOrDefault(x => x.Word == Model.RefreshedTag)
            ?.Refresh();
    }
}
