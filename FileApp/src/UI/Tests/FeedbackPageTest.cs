/*
 * Submits each of the three feedback forms, encourage, propose and report, from the practice page
 * menu. Each form first gets an invalid email and must show the validation error. It then gets an
 * empty email, which is accepted and shows the thank-you message. The next feedback button is
 * tapped right after each thank-you message.
 */
using System;
using System.Linq;
using Zebble;
using System.Threading.Tasks;
using UI.Pages;
using UI.Modules;
using UI.Shared;

namespace UI.Tests
{
    public class FeedbackPageTest : UITest
    {
        public override async Task Run()
        {
            await Nav.Go<Practice>(PageTransition.None);
            Tap(ById("MenuButton"));

            Tap("Feedback");
            Expect("Like Solverio?");
            Expect("Idea / suggestion?");
            Expect("Found a bug?");
            Tap("Encourage the team");

            Expect("Your Feedback");
            Expect("Encourage our team with your kind words");
            // The current UTC time is appended so each submitted message is distinct.
            TypeIn("Message", "Test Encourage the team feedback from TDD " + LocalTime.UtcNow);
            TypeIn("txtEmail", "Something invalid");
            Tap("Submit");
            Expect("Your email address is invalid.");
            // An empty email passes the check, so the email field is optional.
            TypeIn("txtEmail", "");
            Tap("Submit");
            Expect("Thanks for your message.");

            Tap("Propose");
            Expect("Your Feedback");
            Expect("Share your idea / suggestion");
            TypeIn("Message", "Test Share your idea / suggestion feedback from TDD " + LocalTime.UtcNow);
            TypeIn("txtEmail", "Something invalid");
            Tap("Submit");
            Expect("Your email address is invalid.");
            TypeIn("txtEmail", "");
            Tap("Submit");
            Expect("Thanks for your message.");

            Tap("Report");
            Expect("Your Feedback");
            Expect("Report a bug / issue");
            TypeIn("Message", "Test Report a bug / issue feedback from TDD " + LocalTime.UtcNow);
            TypeIn("txtEmail", "Something invalid");
            Tap("Submit");
            Expect("Your email address is invalid.");
            TypeIn("txtEmail", "");
            Tap("Submit");
            // The bug report thank-you adds a second line about getting back to the user.
            Expect("Thanks for your message.\nWe will try to get back to you as soon as we can.");
        }
    }
}
