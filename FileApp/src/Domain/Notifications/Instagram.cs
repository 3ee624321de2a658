/*
 * A mandatory notification with id "INS" whose tap action opens the app's Instagram page in the
 * device browser.
 */
using System.Threading.Tasks;
using Zebble;

namespace Domain.Notifications
{
    class Instagram : MandatoryNotification
    {
        public override string Id => "INS";
        public override string Text => "New: Follow us!\n\nLearn faster with great daily tips and helpful contents.";
        public override string ActionText => "Open Instagram";
        public override Task OnTapped() => Device.OS.OpenBrowser("https://instagram.com/sample.vocab.app");
    }
}
