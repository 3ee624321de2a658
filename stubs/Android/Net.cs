// Stand-in for .NET for Android's Android.Net.Uri: holds the parsed text.
namespace Android.Net
{
    public class Uri
    {
        readonly string Text;

        Uri(string text) => Text = text;

        public static Uri Parse(string uriString) => new(uriString);

        public override string ToString() => Text;
    }
}
