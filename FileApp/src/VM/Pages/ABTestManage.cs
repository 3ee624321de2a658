/*
 * Full-screen page opened by forward navigation; its one action launches WebStart.
 */
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages;

class ABTestManage : FullScreen
{
    public static Task Launch() => Forward<ABTestManage>();
    public Task GoWebOnboarding() => WebStart.Launch(null);
}
