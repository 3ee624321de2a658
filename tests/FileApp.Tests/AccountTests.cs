using System.Text.RegularExpressions;
using Xunit;

namespace FileApp.Tests;

/// <summary>Registering with e-mail and a PIN, through the app's own pages and the auth service.</summary>
public class AccountTests
{
    /// <summary>Goes through onboarding and the registration form; returns the screen that asks for the PIN.</summary>
    internal static string Register(Phone phone, string email)
    {
        foreach (var command in new[] { "tap Start", "tap English", "tap Continue", "tap Intermediate", "tap Continue", "tap Regular", "tap Continue", "tap Continue with Email" })
            phone.Do(command);
        phone.Do($"type Email Address = {email}");
        phone.Do("type First Name = Sam");
        phone.Do("type Last Name = Reader");
        phone.Do("type Year of birth = 1990");
        return phone.Do("tap Next");
    }

    /// <summary>
    /// Starts a phone, registers a new user with the e-mailed PIN and goes past the consent and the
    /// plans comparison (back) to Home, as a user who signs up today would; on the data folder given,
    /// else on a folder of its own.
    /// </summary>
    internal static Phone AtHome(string email, out string home, string dataFolder = null)
    {
        var phone = new Phone(dataFolder);
        Register(phone, email);
        phone.Do($"type Security PIN = {PinSentTo(phone, email)}");
        phone.Do("tap Log in");
        phone.Do("tap Yes, I'm in");
        home = phone.Do("tap BackIcon");
        return phone;
    }

    internal static string PinSentTo(Phone phone, string email) =>
        Regex.Matches(phone.AllOutput, $@"e-mail to {Regex.Escape(email)}: your PIN is (\d+)").Last().Groups[1].Value;

    [Fact]
    public void A_new_user_logs_in_with_the_PIN_sent_by_e_mail_and_a_wrong_PIN_is_refused()
    {
        using var phone = new Phone();
        var pinPage = Register(phone, "sam.reader@example.com");
        Assert.True(Phone.Shows(pinPage, "EnterPin"), pinPage);
        Assert.Contains("sam.reader@example.com", pinPage);

        var pin = PinSentTo(phone, "sam.reader@example.com");
        phone.Do($"type Security PIN = {(int.Parse(pin) + 1) % 10000:0000}");
        Assert.Contains("Incorrect pin", phone.Do("tap Log in"));

        phone.Do($"type Security PIN = {pin}");
        var next = phone.Do("tap Log in");
        Assert.True(Phone.Shows(next, "LoginWait"), next);
    }

    [Fact]
    public void A_registered_user_who_is_not_Pro_comes_back_to_the_Membership_page_and_on_to_Home()
    {
        var folder = Path.Combine(Path.GetTempPath(), "fileapp-test-" + Guid.NewGuid().ToString("N"));
        try
        {
            using (var phone = new Phone(folder))
            {
                Assert.DoesNotContain("[server] 404", phone.FirstScreen);
                Register(phone, "ann.reader@example.com");
                phone.Do($"type Security PIN = {PinSentTo(phone, "ann.reader@example.com")}");
                phone.Do("tap Log in");
                Assert.True(Phone.Shows(phone.Do("tap Yes, I'm in"), "SubscriptionComparison"));
            }

            using var again = new Phone(folder);
            Assert.True(Phone.Shows(again.FirstScreen, "Membership"), again.FirstScreen);
            Assert.DoesNotContain("Invalid ticket", again.AllOutput);
            Assert.DoesNotContain("[server] 404", again.FirstScreen);
            Assert.True(Phone.Shows(again.Do("tap XIcon"), "Home"));
        }
        finally { try { Directory.Delete(folder, recursive: true); } catch (IOException) { } }
    }
}
