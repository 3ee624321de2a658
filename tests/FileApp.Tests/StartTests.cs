/*
 * Starts the host cold and walks a first-time user through onboarding, and checks what survives a
 * restart. The last two tests make a folder of their own and pass it to the first Phone. When that
 * Phone is disposed it quits the host, and a second Phone then starts on the same folder. Those
 * tests delete the folder in finally, because Phone only removes folders it created itself.
 */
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

        // FirstScreen is the screen printed right after startup, before any command has been
        // typed.
        Assert.True(Phone.Shows(phone.FirstScreen, "Start"), phone.FirstScreen);
        Assert.Contains("Already have an account?", phone.FirstScreen);
    }

    [Fact]
    public void Onboarding_goes_from_the_language_to_the_sign_up_options()
    {
        using var phone = new Phone();

        // Only the screens returned by Continue are asserted, one per onboarding step; the option
        // taps in between are not checked.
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

    [Fact]
    public void An_interest_picked_just_before_the_app_is_closed_is_there_at_the_next_start()
    {
        // Built here rather than by Phone, so the folder outlives the first Phone's Dispose.
        var folder = Path.Combine(Path.GetTempPath(), "fileapp-test-" + Guid.NewGuid().ToString("N"));
        try
        {
            // Dispose sends quit right after Dogs is tapped, so the pick must already be saved by
            // then for the second start to show it.
            using (var phone = AccountTests.AtHome("rose.reader@example.com", out _, folder))
                foreach (var command in new[] { "tap MenuIcon", "tap My Interests", "tap Add", "type Search = dog", "tap Dogs" })
                    phone.Do(command);

            using var again = new Phone(folder);
            // Closes the first page shown on this start, so that the MenuIcon tap reaches the
            // drawer.
            again.Do("tap XIcon");
            again.Do("tap MenuIcon");
            Assert.Contains("Regular \"Dogs\"", again.Do("tap My Interests"));
        }
        finally { try { Directory.Delete(folder, recursive: true); } catch (IOException) { } }
    }

    [Fact]
    public void A_user_who_chose_Spanish_for_the_app_sees_the_first_page_in_Spanish_after_a_restart()
    {
        var folder = Path.Combine(Path.GetTempPath(), "fileapp-test-" + Guid.NewGuid().ToString("N"));
        try
        {
            using (var phone = new Phone(folder))
            {
                // Commands name buttons by the text on screen, so once Spanish is chosen the later
                // steps tap Continuar and Siguiente.
                foreach (var command in new[] { "tap Start", "type Search Language = span", "tap Spanish", "tap Continue", "tap Spanish", "tap Continuar",
                    "tap Continuar", "tap Basic", "tap Continuar", "tap Casual", "tap Continuar", "tap Continue with Email", "type Email Address = ines.vidal@example.com",
                    "type First Name = Ines", "type Last Name = Vidal", "type Year of birth = 2000", "tap Siguiente" })
                    phone.Do(command);
                phone.Do($"type Security PIN = {AccountTests.PinSentTo(phone, "ines.vidal@example.com")}");
                phone.Do("tap Log in");
                phone.Do("tap Yes, I'm in");
            }

            using var again = new Phone(folder);
            // Later waits three seconds before reading the screen; the accent button reading
            // Continuar shows that the saved language is used from the first page of the new
            // process.
            Assert.Contains("AccentButton \"Continuar\"", again.Later());
        }
        finally { try { Directory.Delete(folder, recursive: true); } catch (IOException) { } }
    }
}
