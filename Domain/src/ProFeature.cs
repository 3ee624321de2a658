using System;
using System.Linq;
using System.Threading.Tasks;
using Olive;

namespace Domain
{
    /// <summary>
    /// A Pro feature as the app's prompts show it (title, description, icon, promo video), taken
    /// from the subscription screen's features; Show() lets Pro users through and shows the
    /// others what they would get.
    /// </summary>
    public class ProFeature
    {
        public string Title, Description, Icon, VideoUrl, EventName;

        public bool HasVideo => VideoUrl.HasValue();

        static ProFeature From(Feature feature) => new()
        {
            Title = feature.Title,
            Description = feature.Description,
            Icon = feature.Icon,
            VideoUrl = feature.VideoUrl,
            EventName = feature.EventName
        };

        /// <summary>
        /// The Pro features in the subscription screen's order; the same instances each time.
        /// </summary>
        public static readonly ProFeature[] All = Feature.Pro.Select(From).ToArray();

        static ProFeature Of(Feature feature) => All.First(x => x.EventName == feature.EventName);

        public static readonly ProFeature Idioms = Of(Feature.Idioms);
        public static readonly ProFeature Exams = Of(Feature.Exams);
        public static readonly ProFeature Categories = Of(Feature.Topics);
        public static readonly ProFeature AiChat = Of(Feature.AiChat);
        public static readonly ProFeature PhotoVideo = Of(Feature.PhotoVideo);

        /// <summary>
        /// The game that is not available yet.
        /// </summary>
        public static ProFeature GuessWho => new()
        {
            Title = GuessWhoGame.Instance.Title,
            Description = GuessWhoGame.Instance.Subtitle,
            EventName = GuessWhoGame.Instance.Key.ToLower()
        };

        /// <summary>
        /// Watching a video (e.g. "episode", "movie"): the video clips feature, with the key in its
        /// event name.
        /// </summary>
        public static ProFeature Watch(string key)
        {
            var result = From(Feature.PhotoVideo);
            result.EventName += "-" + key;
            return result;
        }

        /// <summary>
        /// Pro users go on to <paramref name="then"/>; others see the feature's promo videos, or,
        /// where it has none, its pop-up with the way to Pro.
        /// </summary>
        public Task Show(Func<Task> then = null)
        {
            if (Store.HasPro()) return then?.Invoke() ?? Task.CompletedTask;
            if (HasVideo) return UI.Pages.ReasonVideos.Launch(this);
            return Nav.ShowPopUp<UI.Pages.FutureProPopup>(new { Feature = this });
        }

        /// <summary>
        /// The plans are opened naming the feature that led there (its event name).
        /// </summary>
        public static implicit operator string(ProFeature feature) => feature?.EventName;

        public override string ToString() => Title;
    }
}
