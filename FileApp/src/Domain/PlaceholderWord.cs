/*
 * Builds a word that shows "..." with one empty sense, video and quote already loaded, so
 * LoadContent returns at once, and it answers a single empty news item.
 */
using System.Threading.Tasks;

namespace Domain
{
    public class PlaceholderWord : Word
    {
        public PlaceholderWord()
        {
            Text = "...";
            Content = new WordContent
            {
                Senses = new[] { new WordSense { } },
                Videos = new[] { new Youtube { TitleName = "", Subtitle = [] }.ToText() },
                Quotes = new[] { new Quote { }.ToText() }
            }.Set(x => x.Load(this));
        }

        public override Task<News[]> News() => Task.FromResult(new[] { new News() });
    }
}
