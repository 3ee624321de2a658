/*
 * A fixed, non-dismissable banner explaining in three numbered lines how to share a frame on
 * Instagram to earn hearts.
 */
using Zebble;
using Olive;

namespace UI.Pages
{
    class ShareBanner : UI.Modules.Banner
    {
        public override bool Dismissable => false;
        public override string Title => "How to Share?";

        public override string Body => new[]
        {
            "1. Select a frame & share it on Instagram story/post with hashtag #wordupapp.",
            "2. Upload a screenshot of story/post view summary, on the this page.",
            "3. You'll get hearts immediately after sharing."
        }.ToLinesString();
    }
}
