/*
 * Stops any pronunciation in progress.
 */
using System.Threading.Tasks;

namespace Domain.Services
{
	class StopCommand : Command
	{
		public override async Task Run()
        {
            await Pronouncer.Stop();
        }
    }
}
