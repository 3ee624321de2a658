/*
 * Tracks which of five bottom tabs is selected, starting on Practice, and exposes one derived
 * boolean per tab for the view to bind. Every Tap method goes through TapSelected, which ignores a
 * tap on the current tab, stops any playing audio, awaits the page launch and only then records
 * the new tab, so a launch that throws leaves the selection unchanged. The outstanding review
 * count is read at construction and again on each UpdatePracticeReviewCount call.
 */
namespace VM.Components;

using Domain;
using Olive;
using VM.Pages;
using Zebble.Mvvm;

class BottomTabs : ViewModel
{
    const string DiscoverSelectTab = "DiscoverSelect";
    const string LearnTab = "Learn";
    const string PracticeTab = "Practice";
    const string ScenarionsMapTab = "ScenarionsMap";
    const string MyAccountTab = "MyAccount";

    public Bindable<bool> IsDiscoverSelectSelected => Selected.Get(x => x == DiscoverSelectTab);
    public Bindable<bool> IsLearnSelected => Selected.Get(x => x == LearnTab);
    public Bindable<bool> IsPracticeSelected => Selected.Get(x => x == PracticeTab);
    public Bindable<bool> IsScenarionsMapSelected => Selected.Get(x => x == ScenarionsMapTab);
    public Bindable<bool> IsMyAccountSelected => Selected.Get(x => x == MyAccountTab);

    public readonly Bindable<int> PracticeReviewCount = new();
    private readonly Bindable<string> Selected = new(PracticeTab);

    public BottomTabs()
    {
        UpdatePracticeReviewCount();
    }

    /// <summary>
    /// Nothing else in this class refreshes the count, so callers must invoke this after reviews
    /// change.
    /// </summary>
    public void UpdatePracticeReviewCount()
    {
        PracticeReviewCount.Set(ReviewCards.Outstanding);
    }

    public Task TapDiscoverSelect() => TapSelected(DiscoverSelectTab, DiscoverSelect.Launch);
    public Task TapLearn() => TapSelected(LearnTab, Learn.Launch);
    public Task TapPractice() => TapSelected(PracticeTab, () => Home.Launch());
    public Task TapScenarionsMap() => TapSelected(ScenarionsMapTab, () => ScenariosMap.Launch());
    public Task TapMyAccount() => TapSelected(MyAccountTab, MyAccount.Launch);

    async Task TapSelected(string tab, Func<Task> tap)
    {
        if (Selected == tab) return;

        AudioContext.Stop();

        await tap();
        Selected.Set(tab);
    }
}
