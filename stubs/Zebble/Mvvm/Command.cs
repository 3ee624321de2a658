// Stand-in for Zebble.Mvvm's Command: an action that a link or button of the content runs, with its arguments.
using System.Threading.Tasks;

namespace Zebble
{
    public abstract class Command
    {
        /// <summary>The arguments given with the command (e.g. the query part of a command link).</summary>
        public string Args { get; set; }

        public abstract Task Run();
    }
}
