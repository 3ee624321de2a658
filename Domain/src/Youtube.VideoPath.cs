namespace Domain
{
    partial class Youtube
    {
        /// <summary>
        /// The clip's own mp4 file, by its ID.
        /// </summary>
        public string VideoPath => SolveRio.ConfiguredEndpoints.Of("media", "https://media.example") + $"/mp4/{ID}.mp4";
    }
}
