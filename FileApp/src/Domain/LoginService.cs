/*
 * Handles sign-in steps: authorizing a browser extension with the user's ticket, and a two-step
 * Google sign-in. The Google login-or-register flag is kept in a static field between the start
 * call and the finish call.
 */
namespace Domain;

using System.Threading.Tasks;
using VM.Pages;
using SolveRio;
using Zebble;
using Zebble.Mvvm;
using Google = Zebble.Google;

class LoginService
{
    static readonly AnalyticsScope OnboardingScope = Analytics.Onboarding["Login"];

    /// <summary>
    /// Shared by all callers; FinalizeGoogleLogin reads the value from the latest start call.
    /// </summary>
    static bool googleIsLogin;
    static bool appleIsLogin;

    public static async Task<bool> AuthorizeBrowserExtension(string key)
    {
        try
        {
            if (!await BaseApi.Post(UrlDiscovery.GetAuthExtAuthorizeUrl(key, UserSession.Current.UserId, UserSession.Current.Ticket),
            onError: OnError.Ignore))
                throw new HandledException();
            return true;
        }
        catch
        {
            DialogsViewModel.Current.Toast("Sorry, there was a problem.");
            return false;
        }
    }


    public static Task LoginWithApple(bool isLogin)
    {
        // Only the flag is stored; no Apple sign-in is started here.
        appleIsLogin = isLogin;
        return Task.CompletedTask;
    }

    /// <summary>
    /// Plain stand-in for the Facebook sign-in of the older sign-up page: no such service is
    /// reached here, so the user is told and stays on the page.
    /// </summary>
    public static Task LoginWithFaceBook() => Alert.Show("Facebook sign-in is not available.");

    public static Task LoginWithGoogle(bool isLogin)
    {
        googleIsLogin = isLogin;
        return Google.SignIn();
    }

    public static async Task FinalizeGoogleLogin(Google.User user)
    {
        // True when the user is null or the email is empty.
        if (user?.Email.IsEmpty() != false)
        {
            Analytics.Record("Google:No email");
            Analytics.Record(OnboardingScope, "Empty Email", new { Type = "Google" });
            return;
        }

        // Authentication runs in the background, and the method returns without waiting for it.
        _ = Zebble.Thread.Pool.Run(async () =>
        {
            if (!await Authentication.ByGoogle(user.Email))
            {
                Analytics.Record("Google:Failed");
                Analytics.Record(OnboardingScope, "Failed", new { Type = "Google" });
                return;
            }

            Analytics.Record($"Google:Success");
            // googleIsLogin holds the flag from the LoginWithGoogle call.
            await LoginWait.Launch(isLogin: googleIsLogin,imageUrl: user.Picture);
        });
    }
}
