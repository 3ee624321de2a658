/*
 * A news article used as an Example. Its searchable body is the title, description and body
 * section joined by ". ", and it shares through its own URL.
 */
using Zebble;
using Olive;
using static Olive.OliveExtensions;
using System;

namespace Domain
{
    class News : Example
    {
        public int Id { get; set; }
        public string Title { get; set; } = "…";
        public string Description { get; set; } = "…";
        public string Url { get; set; }
        public string ImageUrl { get; set; } = "images/icons/loading.png";
        public string BodySection { get; set; }
        public DateTime? Date { get; set; }

        public string Domain => new Uri(Url).Host.TrimStart("www.");

        protected override string GetBody() => new string[] { Title, Description, BodySection }.ToString(". ");

        public override string ShareDescription => "News via SolveRio Vocabulary";

        public override string ShareUrl => Url;

        public override string GetId() => Id.ToString();

        /// <summary>
        /// True if any of the three text fields reports noise.
        /// </summary>
        public bool HasNoise() => Description.HasNoise() || BodySection.HasNoise() || Title.HasNoise();
    }
}
