/*
 * Screen for choosing which kinds of word examples the user sees. It loads the user's stored
 * choices into a set, each tap adds or removes one type, and Save writes the set back to the user
 * as a comma-separated string and goes back.
 */
namespace VM.Pages;

using Domain;
using Olive;
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;

class WordExamples : FullScreen
{
    readonly AnalyticsScope SettingsScope;
    public readonly BindableCollection<ExampleType> Selected = new();

    public Bindable<bool> IsQuotesSelected => Selected.Get(x => x.Contains(ExampleType.Quotes));
    public Bindable<bool> IsWordsOfWisdomSelected => Selected.Get(x => x.Contains(ExampleType.WordsOfWisdom));
    public Bindable<bool> IsInterestingFactsSelected => Selected.Get(x => x.Contains(ExampleType.InterestingFacts));
    public Bindable<bool> IsYoutubeSelected => Selected.Get(x => x.Contains(ExampleType.YouTube));
    public Bindable<bool> IsNewsSelected => Selected.Get(x => x.Contains(ExampleType.News));

    public static Task Launch()
    {
        return Forward<WordExamples>(x =>
        {
            // Converts the user's stored Examples string into example types and loads them as the
            // starting selection.
            x.Selected.Replace(FastEnum<ExampleType>.Of(User.Examples));
        });
    }

    static User User => UserSession.Current;

    public void TapQuotes() => Toggle(ExampleType.Quotes);
    public void TapWordsOfWisdom() => Toggle(ExampleType.WordsOfWisdom);
    public void TapInterestingFacts() => Toggle(ExampleType.InterestingFacts);
    public void TapYoutube() => Toggle(ExampleType.YouTube);
    public void TapNews() => Toggle(ExampleType.News);

    /// <summary>
    /// Adds the type if it is missing and removes it if present, so the set never contains the same
    /// type twice.
    /// </summary>
    void Toggle(ExampleType type)
    {
        if (Selected.Contains(type)) Selected.Remove(type);
        else Selected.Add(type);
    }

    public Task TapSave()
    {
        // Saved as the selected types joined by commas, e.g. Quotes and News become "Quotes,News";
        // nothing is saved unless Save is tapped.
        User.Examples = Selected.Value.ToString(",");
        return Back();
    }
}
