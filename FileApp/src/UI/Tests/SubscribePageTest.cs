/*
 * Covers the referral and subscription screens. From the account menu it runs the referral setup
 * through to the referral link page, then opens the plans page and swipes each plan's feature
 * carousel. It then returns through the menu's subscribe link to try the voucher dialog and a
 * purchase restore. Scrolls and swipes come before the text they reveal, since each Expect checks
 * what is on screen at that moment.
 */
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace UI.Tests
{
    public class SubscribePageTest : UITest
    {
        public override async Task Run()
        {
            await Nav.Go<MyAccount>(pageTransition: PageTransition.ZoomIn);
            Expect("My Account");

            Tap(ById("MenuButton"), delay: 100);
            Tap(ById("MyReferrals"), delay: 100);
            Expect("Unlock Access - Free!");
            Expect("Simply tell your friends about SolveRio to get free access to all our examples!");

            Tap(ById("Begin"), delay: 100);
            Expect("How does it work?");
            Expect("Get a unique link and share with friends to unlock access for 7 days.");
            Expect("When 7 people clicked, your access becomes forever!");

            Tap("I Agree", delay: 100);

            Expect("Create your unique invitation link");
            // The longer delay after creating the link gives it time to be made before the next
            // step's text is checked.
            Tap(ById("CreateButton"), delay: 3000);

            Expect("Next: Share your link");
            Expect("Share your link with friends and family.");

            Tap("OK", delay: 100);
            Expect("My Referral Link");
            Expect("Clicked by no person so far.");
            Expect(" Get 7 people's clicks for permanent access.");

            Tap(ById("ExtendPro"), delay: 100);

            Expect("Standard");
            Expect("30 Days Free");
            Expect("then £1/m");
            Expect("(billed annually)");
            Expect("Ad free✓");
            Expect("Learn without interruption.");

            // ById<Carousel>(0) takes the first carousel on the page, the Standard plan's; three
            // left swipes step through its four feature cards.
            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(0));
            Expect("Full Examples✓");
            Expect("Unlocked access to our entire content with over 2 million examples!");

            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(0));
            Expect("Offline✓");
            Expect("Enjoy a faster SolveRio, anytime and anywhere.");

            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(0));
            Expect("Games✓");
            Expect("Enjoy your learning journey with visual games.");
            Expect("Select");

            ScrollToY(500);

            Expect("Pro");
            Expect("7 Days Free");
            Expect("then £2/m");
            Expect("(billed annually)");
            Expect("Watch Prep✓");
            Expect("Learn the words used in a movie or TV show before you watch!");
            // Index 1 is the Pro plan's carousel, reached after the scroll above, and again three
            // swipes cover four cards.
            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(1));
            
            Expect("Categories✓");
            Expect("Focus on what matters most to you.");
            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(1));

            Expect("Idioms & Phrases✓");
            Expect("Speak English like a native!\n(coming soon)");
            SwipeCarousel(Direction.Left, ById<Zebble.Plugin.Carousel>(1));

            Expect("Favourite TV Shows✓");
            Expect("Get examples from the TV shows that you love! (coming soon)");
            Expect("Select");

            // Scrolling further brings the restore and voucher links at the bottom of the plans
            // page into view.
            ScrollToY(800);
            Expect("Restore Purchase");
            Expect("Use Voucher");

            // Going back lands on My Account, and the menu's subscribe link reopens the plans page
            // for the voucher and restore checks.
            await Nav.Back();
            Expect("My Account");
            Tap(ById("MenuButton"), delay: 100);
            Tap(ById("SubscribeLink"), delay: 100);

            Tap(ById("VoucherLink"), delay: 100);
            Expect("Voucher Code");
            Expect("Please type in your voucher code to activate your Pro.");
            Tap("Cancel", delay: 100);
            Expect("Use Voucher");

            // With no active subscription, restoring shows two alerts in turn, each dismissed with
            // OK.
            Tap("Restore Purchase", delay: 100);
            Expect("Unable to find an active subscription.");
            Tap("OK", delay: 100);
            Expect("Subscription not found. If you believe to have an active subscription please contact support@app.example");
            Tap("OK", delay: 100);
        }
    }
}
