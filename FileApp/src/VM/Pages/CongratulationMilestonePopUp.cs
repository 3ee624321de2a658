/*
 * A dialog popup that congratulates the user on the milestone stored by Launch, showing its image
 * and description; it can close itself or open the milestones page.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
	class CongratulationMilestonePopUp : ModalScreen
	{
		public readonly Bindable<Milestone> Milestone = new();
		public Bindable<string> ImageSource => Milestone.Get(x => x.ImageSource);
		public Bindable<string> Description => Milestone.Get(x => x.Description);

		public static Task Launch(Milestone milestone)
		{
			return ViewModel.ShowPopUp<CongratulationMilestonePopUp>(x =>
			{
				x.Milestone.Set(milestone);
			}, transition: PageTransition.Dialog);
		}
		public Task TapGoToMilestones() { TapClose(); return Milestones.Launch(Milestone); }
		public Task TapClose() => ViewModel.HidePopUp();
	}
}
