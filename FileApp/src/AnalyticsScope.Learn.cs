namespace Domain
{
    partial struct AnalyticsScope
    {
        /// <summary>The scope of the learning pop-ups (LinkedIn, certificate, teacher): events named after the "Learn" stage.</summary>
        public static readonly AnalyticsScope Learn = new("Learn");
    }
}
