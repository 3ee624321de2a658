using Domain;
using System.Threading.Tasks;
using Zebble;

partial class WordBackground
{
    /// <summary>
    /// When true, a newly loaded word fades in once the view is shown.
    /// </summary>
    public bool Animated { get; set; } = true;

    /// <summary>
    /// This background draws no rank badge; hosts that want one add a WordRank beside it.
    /// </summary>
    public bool NoRank { get; set; }

    /// <summary>
    /// Shows the word's primary sense and points the report button, if any, at the word's image.
    /// </summary>
    public async Task Load(Word word, AssetOptions reportButton = null)
    {
        Word = word;
        reportButton?.LoadImage(word);

        if (Animated && IsShown)
        {
            this.Opacity(0);
            await this.Animate(300.Milliseconds(), x => x.Opacity(1));
        }
    }
}
