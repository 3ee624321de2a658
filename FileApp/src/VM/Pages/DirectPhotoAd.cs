/*
 * Forward-navigates to a full-screen photo ad whose bindable Ad is set during navigation; two
 * empty abstract screen bases follow.
 */
using Domain;
using Olive;
using System.Threading.Tasks;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    class DirectPhotoAd : PhotoAdHostBase
	{
		public readonly Bindable<AdData> Ad = new Bindable<AdData>();

		public static Task Launch(AdData ad)
		{
			// The initializer sets Ad while navigating forward.
			return ViewModel.Forward<DirectPhotoAd>(x => x.Ad.Set(ad));
        }
	}

	abstract class PhotoAdHostBase : FullScreen
	{
	}

	abstract class DirectVideoAdBase : FullScreen
	{
	}
}
