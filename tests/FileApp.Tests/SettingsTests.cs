/*
 * Each test registers a fresh account and stands at Home through AccountTests.AtHome, then drives
 * the app by typing the same tap, type and back commands a user would, checking the screen text
 * that each Phone.Do returns. ToPreferences is the shared way from Home through the drawer into
 * Preferences. Results that only the server prints, such as a sign-in PIN or a queued feedback
 * message, are read from Phone.AllOutput, which gathers the output of both the host and its
 * server.
 */
using Xunit;

namespace FileApp.Tests;

/// <summary>
/// Subscription, settings, support and the account's log-out, log-in and deletion, each from Home
/// of a newly registered user, through the app's own pages.
/// </summary>
public class SettingsTests
{
    /// <summary>
    /// Opens the drawer and then More Settings, and returns the Preferences screen; the screen on
    /// hand must show a MenuIcon, so callers first get back to Home.
    /// </summary>
    static string ToPreferences(Phone phone)
    {
        phone.Do("tap MenuIcon");
        return phone.Do("tap More Settings");
    }

    [Fact]
    public void Pro_is_neither_bought_nor_given_by_a_voucher_while_billing_is_unpaid_and_the_app_says_so()
    {
        using var phone = AccountTests.AtHome("buyer@example.com", out _);
        var membership = phone.Do("tap Upgrade");
        Assert.True(Phone.Shows(membership, "Membership"));
        Assert.Contains("$9.99", membership);
        phone.Do("tap Lifetime");
        // Choosing the Lifetime plan and continuing comes back as a cancelled purchase, so the
        // test asserts that message rather than a change of plan.
        Assert.Contains("Your purchase was cancelled.", phone.Do("tap Continue"));
        phone.Do("tap OK");
        Assert.Contains("offers the monthly plan for $3.99 instead of $9.99", phone.Do("tap Learn More"));
        phone.Do("tap BackIcon");
        // XIcon closes Membership, and the assert confirms that it lands on Home, from where the
        // drawer is reached again.
        Assert.True(Phone.Shows(phone.Do("tap XIcon"), "Home"));

        phone.Do("tap MenuIcon");
        phone.Do("tap Support & feedback");
        phone.Do("tap Get Help");
        phone.Do("tap Use Voucher");
        // The code typed in must be turned down, and the OK below dismisses the resulting alert
        // before two backs return to Home.
        phone.Do("type SolveRioTextInput = FREE-PRO-2026");
        Assert.Contains("Invalid voucher code.", phone.Do("tap Ok"));
        phone.Do("tap OK");
        phone.Do("back");
        phone.Do("back");
        // Membership still reads Basic after both routes, which shows that neither the purchase
        // nor the voucher granted Pro.
        Assert.Contains("Value \"Basic\"", ToPreferences(phone));
    }

    [Fact]
    public void Name_birth_year_and_language_changed_in_Preferences_show_there_at_once()
    {
        using var phone = AccountTests.AtHome("settings@example.com", out _);
        Assert.True(Phone.Shows(ToPreferences(phone), "Preferences"));

        phone.Do("tap Name");
        phone.Do("type First name = Samuel");
        // Only the first name is typed, so the Value line shows the new first name joined to the
        // last name the account already had.
        Assert.Contains("Value \"Samuel Reader\"", phone.Do("tap Save"));

        phone.Do("tap Birth Year");
        phone.Do("type Year of Birth… (e.g. 1990) = 1850");
        // 1850 is rejected and the form stays open, so the next type command goes into the same
        // Year of Birth field.
        Assert.Contains("Please provide your correct Year of Birth.", phone.Do("tap Save"));
        phone.Do("type Year of Birth… (e.g. 1990) = 1985");
        Assert.Contains("Value \"1985\"", phone.Do("tap Save"));

        phone.Do("tap Language");
        phone.Do("tap Spanish");
        // Continue after the language choice goes straight back to Preferences, and the new value
        // must already be there, with no restart.
        var back = phone.Do("tap Continue");
        Assert.True(Phone.Shows(back, "Preferences"), back);
        Assert.Contains("Value \"Spanish\"", back);
    }

    [Fact]
    public void A_bug_reported_from_the_drawer_goes_to_the_server_queue()
    {
        using var phone = AccountTests.AtHome("support@example.com", out _);
        phone.Do("tap MenuIcon");
        Assert.True(Phone.Shows(phone.Do("tap Support & feedback"), "SupportOptionsPage"));
        phone.Do("tap Report a bug");
        phone.Do("type Message… = My word list is empty after sync");
        Assert.Contains("Thanks for your message.", phone.Do("tap Submit"));
        // The queued message is checked in AllOutput, where the server prints it as JSON; its Type
        // is Bug because the message came in through Report a bug.
        Assert.Matches("queue feedback: .*\"Message\":\"My word list is empty after sync\".*\"Type\":\"Bug\"", phone.AllOutput);
    }

    [Fact]
    public void A_user_who_adds_an_e_mail_in_Preferences_logs_out_logs_in_with_it_and_keeps_the_account()
    {
        using var phone = AccountTests.AtHome("again@example.com", out _);
        ToPreferences(phone);
        phone.Do("tap Email");
        phone.Do("type Enter email address = other@example.com");
        phone.Do("tap Submit");
        // The PIN for the added address is read from the server's printed output, just as at
        // sign-up.
        phone.Do($"type Enter the pin = {AccountTests.PinSentTo(phone, "other@example.com")}");
        Assert.Contains("Your email is added to your account.", phone.Do("tap Submit"));
        phone.Do("tap OK");
        phone.Do("tap Logout");
        Assert.True(Phone.Shows(phone.Do("tap OK"), "Start"));

        phone.Do("tap Login");
        phone.Do("tap Sign in with Email");
        phone.Do("type Your email address = other@example.com");
        // An address that belongs to an account leads to EnterPin, not to the sign-up pages.
        Assert.True(Phone.Shows(phone.Do("tap Next"), "EnterPin"));
        phone.Do($"type Security PIN = {AccountTests.PinSentTo(phone, "other@example.com")}");
        var home = phone.Do("tap Log in");
        Assert.True(Phone.Shows(home, "Home"), home);
        // The name set when the account was made is still shown, which proves the log-in opened
        // the same account.
        Assert.Contains("Value \"Sam Reader\"", ToPreferences(phone));
    }

    [Fact]
    public void A_deleted_account_cannot_log_in_again()
    {
        using var phone = AccountTests.AtHome("gone@example.com", out _);
        ToPreferences(phone);
        phone.Do("tap Delete Account");
        phone.Do("tap OK");
        // Deletion needs two OK taps before the app returns to Start.
        Assert.True(Phone.Shows(phone.Do("tap OK"), "Start"));

        phone.Do("tap Login");
        phone.Do("tap Sign in with Email");
        phone.Do("type Your email address = gone@example.com");
        // The same address no longer finds an account once it has been deleted.
        Assert.Contains("There is no account with gone@example.com", phone.Do("tap Next"));
    }
}
