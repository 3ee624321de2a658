using System.Text.RegularExpressions;
using Xunit;

namespace FileApp.Tests;

/// <summary>
/// The program's start (MainApplication, MainActivity, UI.StartUp, Loading, VM.StartUp) and the
/// onboarding of a new user, through the host as a user would go.
/// </summary>
public class StartTests
{
    internal static bool ShowsPage(string screen, string page) => Regex.IsMatch(screen, $@"^{page}\b", RegexOptions.Multiline);

    [Fact]
    public void A_new_user_starts_on_the_Start_page()
    {
        using var phone = new Phone();
        var screen = Phone.Screens(phone.Run())[0];

        Assert.True(ShowsPage(screen, "Start"), screen);
        Assert.Contains("Already have an account?", screen);
    }

    [Fact]
    public void Onboarding_goes_from_the_language_to_the_sign_up_options()
    {
        using var phone = new Phone();
        var screens = Phone.Screens(phone.Run("tap Start", "tap English", "tap Continue", "tap Intermediate", "tap Continue", "tap Regular", "tap Continue"));

        Assert.True(ShowsPage(screens[1], "LanguageSelection"), screens[1]);
        Assert.True(ShowsPage(screens[3], "EnglishLevel"), screens[3]);
        Assert.True(ShowsPage(screens[5], "DailyGoal"), screens[5]);
        Assert.True(ShowsPage(screens[7], "SignUpOptions"), screens[7]);
        Assert.Contains("Continue with Email", screens[7]);
    }
}
