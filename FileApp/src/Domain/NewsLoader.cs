using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace Domain
{
    partial class NewsLoader : BaseWordLoader<News[], News[]>
    {
        public NewsLoader(Word word) : base(word) => IsEncrypted = false;

        protected override string GetUrl(Word word) => SolveRio.UrlDiscovery.GetNewsBundleUrl(word.Text.ToLower());

        protected override bool IsFileStale() => File.LastWriteTimeUtc < LocalTime.UtcNow.AddDays(-1);

        protected override Task RefineResult()
        {
            foreach (var item in Result)
            {
                item.Description = item.Description.OrEmpty().RemoveHtmlTags();

                // Case-insensitive. The body replaces the description only when the description
                // lacks the word and the body contains it.
                if (item.Description.Lacks(Key.Text, false) && item.BodySection.HasValue() &&
                    item.BodySection.Contains(Key.Text, false))
                    item.Description = item.BodySection;


                item.Description = Clean(item.Description);

                if (item.ImageUrl.OrEmpty().StartsWith("file://"))
                    item.ImageUrl = "https:" + item.ImageUrl.TrimStart("file:");

                item.Title = RemoveHashTags(item.Title);

                item.Description = item.Description;
            }

            Result = Result.Except(v => v.HasNoise()).ToArray();

            Result.Do(x => x.Link(Key));

            return Task.CompletedTask;
        }

        static string RemoveHashTags(string text)
        {
            if (text.IsEmpty()) return text;

            // Only trailing words that start with # are removed: "a #b c #d #e" becomes "a #b c".
            return text.Split(' ').Reverse().SkipWhile(v => v.StartsWith("#")).Reverse().ToString(" ");
        }

        protected override News[] Convert(News[] data) => data;
    }
}
