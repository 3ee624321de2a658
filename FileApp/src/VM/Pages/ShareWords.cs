/*
 * Forward-navigates to the ShareWords full screen through its static Launch.
 */
using Domain;
using System.Threading.Tasks;
using Zebble.Mvvm;

namespace VM.Pages
{
	class ShareWords : FullScreen
	{
		public static Task Launch() => ViewModel.Forward<ShareWords>();
	}
}
