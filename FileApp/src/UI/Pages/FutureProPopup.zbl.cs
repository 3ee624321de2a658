/*
 * Popup for an upcoming pro feature, titled from the ProFeature navigation parameter. Users who
 * already have Pro get the buy control ignored and a "soon" icon. Others can go on to the
 * Subscribe page.
 */
using Domain;
using System.Threading.Tasks;
using Zebble;

namespace UI.Pages
{
    public partial class FutureProPopup : BaseModal
    {
        ProFeature Feature;

        public override async Task OnInitializing()
        {
            Feature = Nav.Param<ProFeature>(nameof(Feature));
            Title.Value = Feature.Title;

            await base.OnInitializing();

            if (Domain.Store.HasPro())
            {
                await Buy.IgnoredAsync();
            }

            if (Domain.Store.HasPro())
            {
                ProIcon.Path = "Images/Icons/soon.png";
            }
        }

        public async Task GoProTapped()
        {
            await Nav.HidePopUp();

            // Subscribe opens as a forward page navigation, after this popup is hidden.
            await Nav.Forward<Subscribe>(new { EntryPoint = true });
        }
    }
}
