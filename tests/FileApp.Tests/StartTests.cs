using System.Text.RegularExpressions;
using Xunit;

namespace FileApp.Tests;

/// <summary>The program's start, through MainApplication, MainActivity, UI.StartUp, Loading and VM.StartUp.</summary>
public class StartTests
{
    static bool ShowsPage(string screen, string page) => Regex.IsMatch(screen, $@"^{page}\b", RegexOptions.Multiline);

    [Fact]
    public void A_new_user_starts_on_the_Start_page_and_onboarding_begins_with_the_language()
    {
        using var phone = new Phone();
        var screens = Phone.Screens(phone.Run("tap Start"));

        Assert.True(ShowsPage(screens[0], "Start"), screens[0]);
        Assert.Contains("Already have an account?", screens[0]);
        Assert.True(ShowsPage(screens[1], "LanguageSelection"), screens[1]);
    }
}
