/*
 * Opens image selection for a word sense when online, or shows a toast when offline. Args is
 * '|'-separated: the first part is the sense id and the last is the current image path.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Zebble;
using UI;
using UI.Pages;

namespace Domain.Services
{
    class ImageVoteCommand : Command
    {
        public override async Task Run()
        {
            var args = Args.Split('|');

            if (await UIContext.IsOffline()) await Alert.Toast("Connect to network.");
            else
            {
                var id = args.FirstOrDefault();
                // With only one part, id and current are the same string.
                var current = args.LastOrDefault().OrEmpty();

                // The pick placeholder images count as having no current image.
                if (current.Contains("/pick-dark.png") || (current.Contains("/pick.png")))
                    current = null;

                await SenseImageSelection.Launch(Word, await Word.GetSense(args.FirstOrDefault()), current, id);
            }
        }
    }
}
