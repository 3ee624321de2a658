/*
 * Shows the referral pop-up, using a static flag to drop calls made while a pop-up is already
 * running.
 */
using System.Threading.Tasks;
using UI;

namespace Domain.Services
{
    class ShareProgramCommand : Command
    {
        static bool IsBusy;

        public override async Task Run()
        {
            if (IsBusy) return;

            IsBusy = true;
            await Referral.PopUp();
            IsBusy = false;
        }
    }
}
