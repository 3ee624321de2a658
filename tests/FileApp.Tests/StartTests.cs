using Xunit;

namespace FileApp.Tests;

/// <summary>
/// The program's start (MainApplication, MainActivity, UI.StartUp, Loading, VM.StartUp) and the
/// onboarding of a new user, through the host as a user would go.
/// </summary>
public class StartTests
{
    [Fact]
    public void A_new_user_starts_on_the_Start_page()
    {
        using var phone = new Phone();

        Assert.True(Phone.Shows(phone.FirstScreen, "Start"), phone.FirstScreen);
        Assert.Contains("Already have an account?", phone.FirstScreen);
    }

    [Fact]
    public void Onboarding_goes_from_the_language_to_the_sign_up_options()
    {
        using var phone = new Phone();

        Assert.True(Phone.Shows(phone.Do("tap Start"), "LanguageSelection"));
        phone.Do("tap English");
        Assert.True(Phone.Shows(phone.Do("tap Continue"), "EnglishLevel"));
        phone.Do("tap Intermediate");
        Assert.True(Phone.Shows(phone.Do("tap Continue"), "DailyGoal"));
        phone.Do("tap Regular");
        var signUp = phone.Do("tap Continue");
        Assert.True(Phone.Shows(signUp, "SignUpOptions"), signUp);
        Assert.Contains("Continue with Email", signUp);
    }
}
