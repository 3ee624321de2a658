using Domain;

/// <summary>
/// A word shown as a small rounded tag whose background tells how well the learner knows it.
/// Tapping it opens the word's definition.
/// </summary>
class WordTag : Bold
{
    public readonly Word Word;

    public WordTag(Word word)
    {
        Word = word;
        this.Padding(horizontal: 10, vertical: 5).Margin(3).BorderRadius(12).On(x => x.Tapped, () => VM.Pages.DefinitionPopUp.Launch(Word));
        Refresh();
    }

    /// <summary>
    /// Shows the word's text and its current knowledge colour again.
    /// </summary>
    public void Refresh()
    {
        Text = Word.Text;
        UpdateBackground();
    }

    public void UpdateBackground() => this.BackgroundColor(Word.KnowledgeColor());
}
