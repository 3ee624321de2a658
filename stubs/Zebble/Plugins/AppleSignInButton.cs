// Stand-in for the Apple sign-in plug-in: a button that, tapped, reports that Apple sign-in is not available here.
using Olive;

namespace Zebble
{
    public class AppleSignInButton : Stack
    {
        /// <summary>Whether the button signs in or registers (the app's own choice of values).</summary>
        public System.Enum Mode { get; set; }

        public readonly AsyncEvent<string> SignedIn = new();
        public readonly AsyncEvent<string> Failed = new();

        public AppleSignInButton() => Tapped.Handle(() => Failed.Raise("Apple sign-in is not available on this device."));
    }
}
