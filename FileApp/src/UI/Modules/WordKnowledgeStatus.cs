using System.Threading.Tasks;
using Olive;

namespace UI.Modules
{
    partial class WordKnowledgeStatus
    {
        /// <summary>
        /// Read by Compact, so it must be set before the markup is initialised.
        /// </summary>
        public bool CompactMode { get; set; }

        /// <summary>
        /// Raised once a learn or knew decision has been taken.
        /// </summary>
        public readonly AsyncEvent Answered = new();

        public async Task BringButtonsToFront()
        {
            await CertainRow.BringToFront();
            await ActionsRow.BringToFront();
        }
    }
}
