/*
 * Modal popup that shows a feature's icon, texts and video; in promoting mode its main button
 * starts a purchase of that feature, otherwise it closes the popup. Launch copies the feature's
 * fields into bindables, and LeaveStarted stops the video and sets Leave.
 */
using System.Threading.Tasks;
using Domain;
using VM.Components;
using Zebble.Mvvm;

namespace VM.Pages
{
    class FeatureDetailPopUp : ModalScreen
    {
        public readonly Bindable<string> Icon = new();
        public readonly Bindable<string> Title = new();
        public readonly Bindable<string> Description = new();
        public readonly Bindable<string> FullDescription = new();
        public readonly Bindable<bool> Promoting = new();
        public readonly Bindable<Feature> Feature = new();
        public readonly VideoFrame Video = new();
        public Bindable<bool> Leave = new();

        /// <summary>
        /// In promoting mode the button leads to buying, so its label reads "See Options".
        /// </summary>
        public Bindable<string> ButtonText => Promoting.Get(x => x ? "See Options" : "Close");

        public static Task Launch(Feature feature, bool promoting = false)
        {
            return ViewModel.ShowPopUp<FeatureDetailPopUp>(x =>
            {
                x.Promoting.Set(promoting);
                x.Feature.Set(feature);
                x.Icon.Set(feature.Icon);
                x.Title.Set(feature.Title);
                x.Description.Set(feature.Description);
                x.FullDescription.Set(feature.FullDescription);
                x.Video.Url.Set(feature.VideoUrl);
                // Reset on each show because LeaveStarted sets it to true on leaving.
                x.Leave.Set(false);
            });
        }

        protected override void LeaveStarted()
        {
            // Forces the video to stop before the popup leaves.
            Video.ForceStopped.Set(true);
            Leave.Set(true);
            base.LeaveStarted();
        }

        public Task TapClose() => ViewModel.HidePopUp();

        /// <summary>
        /// Buys the feature stored at launch when promoting; otherwise behaves like TapClose.
        /// </summary>
        public Task SeePlans() => Promoting ? Feature.Value.Buy() : ViewModel.HidePopUp();
    }
}
