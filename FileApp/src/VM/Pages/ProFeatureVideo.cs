/*
 * Opens a video page describing a paid feature after logging the feature's event, or goes to the
 * membership page when the feature has no video. Proceed returns to the previous page when the
 * page was opened from membership, and otherwise starts buying the feature.
 */
namespace VM.Pages
{
    using Domain;
    using Olive;
    using System.Threading.Tasks;
    using Zebble;
    using Zebble.Mvvm;

    partial class ProFeatureVideo : OnboardingVideoBase
    {
        readonly AnalyticsScope FeaturesScope = new AnalyticsScope("Features");
        readonly Bindable<bool> IsFromMembership = new Bindable<bool>();
        readonly Bindable<Feature> Feature = new Bindable<Feature>();

        public static Task Launch(Feature feature, bool isFromMembership = false)
        {
            // The event is logged even when no video exists and membership opens instead.
            Analytics.Record(The<ProFeatureVideo>().FeaturesScope, feature.EventName);

            return feature.VideoUrl.IsEmpty()
             ? Membership.Launch("ProVideo", true)
             : ViewModel.Forward<ProFeatureVideo>(x =>
                         {
                             x.PageTitle.Set(feature.Title);
                             x.PageSubtitle.Set(feature.Description);
                             x.PageDescription.Set(feature.FullDescription);
                             x.Video.Url.Set(feature.VideoUrl);
                             x.IsFromMembership.Set(isFromMembership);
                             x.Feature.Set(feature);
                         });
        }

        protected override Task Proceed() => IsFromMembership ? ViewModel.Back() : Feature.Value.Buy();
    }
}
