using Newtonsoft.Json;
using Olive;
using System;

namespace Domain
{
    public class News : Example
    {
        public string Title { get; set; } = "…";

        public int Id { get; set; }

        /// <summary>
        /// The NewsApi website URL
        /// </summary>
        public string Url { get; set; }

        public string Description { get; set; } = "…";

        public string ImageUrl { get; set; } = "images/icons/loading.png";

        /// <summary>
        /// This is not the same as Feed.Description. This field is populated on demand and cached
        /// Not at the time list is constructred.
        /// </summary>
        public string BodySection { get; set; }

        public DateTime? Date { get; set; }

        #region Functional Properties

        /// <summary>
        /// Throws if Url is null or not absolute.
        /// </summary>
        public string Domain => new Uri(Url).Host.TrimStart("www.");

        /// <summary>
        /// Null sections still take part in the join with ". ".
        /// </summary>
        protected override string GetBody() => new[]
        {
            Title,
            Description,
            BodySection
        }.ToString(". ");// Overlaps with LoadArticle

        public override string ShareDescription => "News via SolveRio Vocabulary";

        public override string ShareUrl => Url;
        #endregion

        public override string GetId() => Id.ToString();

        /// <summary>
        /// Ex: WSJ image of an approaching storm :(
        /// </summary>
        public bool HasNoise() => Description.HasNoise() || BodySection.HasNoise() || Title.HasNoise();
    }

}
