/*
 * Base for pro modals: once base initialization finishes, it rotates CornerBox by -90 and
 * MemberOnly by -45.
 */
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    [EscapeGCop("Auto-generated")]
    public partial class ProModalBase : BaseModal
    {
        public override async Task OnInitialized()
        {
            await base.OnInitialized();
            CornerBox.Rotation(-90);
            MemberOnly.Rotation(-45);
        }
    }
}
