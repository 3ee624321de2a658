/*
 * Walks the free email sign-up from the account menu. It checks email validation on an empty and a
 * malformed address and requests a PIN for a valid one. It then checks that logging in without a
 * PIN is refused, logs in, and expects the account page.
 */
using System;
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace UI.Tests
{
    public class RegisterPageTest : UITest
    {
        public override async Task Run()
        {
            await MyAccount.Launch();

            Tap(ById("MenuButton"), delay: 100);
            Tap("Sign up (free)", delay: 100);
            Expect("Register for Free");

            Tap("With Email", delay: 100);

            Tap("Next", delay: 100);
            Expect("Please enter a valid email address");

            TypeIn("Email", "blah");
            Tap("Next", delay: 100);
            Expect("Please enter a valid email address");
            Tap("OK", delay: 100);

            TypeIn("Email", "user@test.example");
            Tap("Next", delay: 100);
            // Waits for the PIN request to finish before its confirmation text is checked.
            Delay(1000);
            Expect("Your security PIN was sent");

            Tap("Log in", delay: 100);
            Expect("Please enter the pin");
            Tap("OK", delay: 100);

            TypeIn("Pin", "000000");
            Tap("Log in", delay: 100);
            Expect("My Account");
        }
    }
}
