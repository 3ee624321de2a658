using System.Threading.Tasks;
using UI.Pages;
using UI.Tests;
using Zebble;

namespace UI.Tests
{
    /// <summary>
    /// Login and logout scenario, starting from the intro screen after launch.
    /// </summary>
    public class LoginLogoutTest : UITest
    {
        public override async Task Run()
        {
            //after launch this app to the main page it will show the intro pages
            Expect("Get Started!");
            //it should see the login button
            Expect("Login");

            Tap("Login");

            //fill in the email address
            Tap("Login with email");
            Expect("Login with email");

            // An address without a domain should fail validation before any PIN is sent.
            TypeIn("Email", "blah");

            Tap("Next");
            Expect("Please enter a valid email address");

            TypeIn("Email", "sample.user@mail.example");
            //press next
            Tap("Next");
            Expect("Your security PIN was sent");

            // This PIN works only if the test backend accepts it for this address.
            TypeIn("Pin", "000000");

            //press login
            Tap("Log in");
            //will be jump to My Account page automatically

            Expect("My Account");
            Expect("Knowledge Map");

            Tap(ById("MenuButton"));
            Tap("Logout");

            // Logout asks for confirmation before the session ends.
            Expect("Please confirm");

            Tap("Confirm");

            // After logout the app is back on the intro screen.
            Expect("Get Started!");
            //it should see the login button
            Expect("Login");

        }
    }
}
