/*
 * Base for onboarding pages, holding the progress value, animation file, titles and the hide flags
 * derived from them. Several flags also depend on Session.SmallDevice, so the constructor ties
 * their refresh to it. On each navigation start, the page records whether it was opened from
 * preferences and hides progress in that case.
 */
using Domain;
using Zebble.Mvvm;

namespace VM.Pages
{
    abstract class OnboardingBase : FullScreen
    {
        public readonly Bindable<float> Progress = new Bindable<float>();
        public readonly Bindable<string> LottieFile = new Bindable<string>();

        public readonly Bindable<string> PageTitle = new Bindable<string>();
        public readonly Bindable<string> PageSubtitle = new Bindable<string>();

        public readonly Bindable<string> PageDescription = new Bindable<string>();

        public readonly Bindable<bool> IsFromPreferences = new Bindable<bool>();
        /// <summary>
        /// A progress of zero hides the bar, as does a small device.
        /// </summary>
        public Bindable<bool> HideProgress => Progress.Get(x => x == 0 || Session.SmallDevice);
        public Bindable<bool> HideLottie => LottieFile.Get(x => x.IsEmpty() || Session.SmallDevice);
        public Bindable<bool> HidePageTitle => PageTitle.Get(x => x.IsEmpty());
        public Bindable<bool> HidePageSubtitle => PageSubtitle.Get(x => x.IsEmpty() || Session.SmallDevice);

        protected OnboardingBase()
        {
            // These flags read SmallDevice outside their own source, so without RefreshOn they
            // would not update when it changes.
            HideProgress.RefreshOn(Session.SmallDevice);
            HideLottie.RefreshOn(Session.SmallDevice);
            HidePageSubtitle.RefreshOn(Session.SmallDevice);
        }

        protected override void NavigationStarted()
        {
            base.NavigationStarted();
            IsFromPreferences.Set(this.IsFromPreferences());

            if (IsFromPreferences) HideProgress.Set(true);
        }
    }
}
