/*
 * Checks the preferences screen row by row. For each setting it opens the picker by id, checks the
 * options, picks one, and expects the row to show the new value followed by " >".
 */
using System.Threading.Tasks;
using UI.Pages;
using Zebble;

namespace UI.Tests
{
    public class SettingsPageTest : UITest
    {
        public override async Task Run()
        {
            await Nav.Go<Practice>();
            Tap(ById("MenuButton"), delay: 100);
            Tap("Preferences", delay: 100);
            // The one-second wait lets the preferences page load before its first headings are
            // checked.
            Delay(1000);

            // top item
            Expect("Preferences");
            Expect("About me");
            Expect("First name");
            Expect("Last name");

            // Native Language
            Expect("Native language");
            Tap(ById("NativeLanguage"), delay: 100);
            Expect("Your Native Language?");
            // Typing into the search box filters the language list, so the Persian entry can be
            // tapped by its text.
            TypeIn("SearchBox", "farsi");
            Tap("Persian (Farsi)", delay: 100);
            // The long wait gives the native-language change time to apply before the updated row
            // is checked.
            Delay(6000);

            Expect("Persian (Farsi) >");
            Expect("My Learning");
            Expect("Accent");
            Expect("American");
            Expect("British");

            // Practice goal
            Expect("Practice goal");
            Tap(ById("Modify"), delay: 100);
            Expect("Pick a goal");
            Expect("Casual");
            Expect("Regular");
            Expect("Serious");
            Expect("Champion");

            // Picking Champion and continuing is what the goal row is then expected to show as 20
            // min / day.
            Tap("Champion", delay: 100);
            Tap("Continue", delay: 100);

            Expect("20 min / day >");

            // Translation
            Expect("Translation");
            Tap(ById("Location"), delay: 100);
            Expect("Translation choice");
            Expect("Where do you want to see the translations?");
            Expect("Never");
            Expect("Before english definitions");
            Expect("After english definitions");
            Expect("Per english definition");

            Tap("Before english definitions", delay: 100);
            Tap("Continue", delay: 100);
            Expect("Before english definitions >");

            Expect("Settings");
            Expect("Text size");
            Expect("Dark mode");
            Expect("Automatic >");

            Tap(ById("ThemeModify"), delay: 100);
            Expect("Select a theme");
            Expect("Automatic");
            Expect("Light");
            Expect("Dark");

            Tap("Dark", delay: 100);
            Tap("Continue", delay: 100);
            Expect("Dark >");

            Expect("Preload video/song");

            Tap(ById("PreLoadModify"), delay: 100);
            Expect("Enable pre-loading?");
            Expect("It makes video and song examples play faster. But more data may be used.");
            // Never is also an option in the translation picker; here it is checked again inside
            // the pre-loading dialog.
            Expect("Never");
            Expect("Wifi Only");
            Expect("Always");

            Tap("Always", delay: 100);
            Tap("Continue", delay: 100);
            Expect("Always >");

            // reminder
            ScrollToView("Reminders");
            Expect("Best times to practice?");
            Expect("Just woke up?");
            Expect("Around breakfast?");
            Expect("Way to work or school?");
            Expect("Around lunchtime?");
            Expect("Way back home?");
            Expect("In bed?");

            Tap("Just woke up?", delay: 100);
            Expect("Practice Reminders");
            Expect("When I wake up in bed");

            // Confirming the dialog sets the wake-up reminder, and the row is expected to read
            // 07:00 am.
            Tap("OK", delay: 100);
            Expect("Just woke up 🠚 07:00 am");
        }
    }
}
