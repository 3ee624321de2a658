namespace Domain.Services
{
    /// <summary>
    /// A command that a link of a word's content runs: Word is the word shown, WordContent the web
    /// view that shows its content (null where the content is not in a web view).
    /// </summary>
    abstract class Command : Zebble.Command
    {
        public Word Word { get; set; }

        public WebView WordContent { get; set; }
    }
}
