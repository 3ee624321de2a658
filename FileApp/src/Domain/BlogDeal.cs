/*
 * Defines a free-Pro deal worth 50 days for a published blog post. Its terms list the writing
 * steps, Launch only shows an alert, and GetContent supplies a five-line text box for the post's
 * URL.
 */
using System.Threading.Tasks;
using Zebble;

namespace Domain;

class BlogDeal : FreeDeal
{
    public override int DaysFree => 50;
    public override string Summary => "Write about your experience.";
    public override string Icon => "blog";
    public override string Id => "bl";

    public override string GetFullTerms() =>
        "1. Create a new blog post\n" +
        "2. Introduce SolveRio in your own words.\n" +
        "3. It must be original content, written by you.\n" +
        "4. Include screenshots or Gif animations\n" +
        "5. Add a link to www.vocabapp.example\n" +
        "6. Publish your blog post\n" +
        "7. Copy its published url here";

    public override Task Launch() => Alert.Show("Log in to your usual Blog to write it. Once completed come back here to paste the URL. We are waiting!");

    public override View GetContent() => new TextInput
    {
        Placeholder = "Link to your published blog...",
        Lines = 5
    };

    /// <summary>
    /// Null goes to GetUrlError's host check as the expected domain, whereas the social deals each
    /// name a host fragment.
    /// </summary>
    protected override string ExpectedDomain => null;
}
