/*
 * Modal pop-up that shows one milestone's image and description. Launch sets Milestone before the
 * pop-up appears, and both shown values are derived from it, so they follow any later change.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble.Mvvm;

namespace VM.Pages;

class MilestoneDescriptionPopUp : ModalScreen
{
    public readonly Bindable<Milestone> Milestone = new();

    public Bindable<string> ImageSource => Milestone.Get(x => x.ImageSource);
    public Bindable<string> Description => Milestone.Get(x => x.Description);

    public static Task Launch(Milestone milestone)
    => ViewModel.ShowPopUp<MilestoneDescriptionPopUp>(x =>
    {
        x.Milestone.Set(milestone);
    });

    public Task TapClose()
    => ViewModel.HidePopUp();
}
