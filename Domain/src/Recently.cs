/*
 * Provides named flag files for recently discovered and reviewed items, along with the shared
 * Progress instance.
 */
namespace Domain
{
    public class Recently : MultiFlagFile
    {
        /// <summary>
        /// Clears Discovered and Reviewed only; Progress is left untouched.
        /// </summary>
        public static void DeleteAll()
        {
            Discovered.Delete();
            Reviewed.Delete();
        }

        public static readonly Recently Discovered = new("discovered");
        public static readonly Recently Reviewed = new("reviewed");
        public static readonly Progress Progress = new();

        /// <summary>
        /// The "recently-" prefix keeps these file names apart from other flag files.
        /// </summary>
        public Recently(string name) : base("recently-" + name) { }
    }
}
