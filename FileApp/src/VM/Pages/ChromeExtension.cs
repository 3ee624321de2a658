/*
 * Shows the extension's video and opens the marketing website's extension page in the browser. It
 * also sends an access code to LoginService to authorise the browser extension.
 */
using System.Threading.Tasks;
using Domain;
using Olive;
using SolveRio;
using Zebble;
using Zebble.Mvvm;

namespace VM.Pages
{
    /// <summary>
    /// The Chrome extension page: its video, where to get it, and the code that authorises it.
    /// </summary>
    class ChromeExtension : FullScreen
    {
        public readonly Components.VideoFrame Video = new();
        public readonly Bindable<string> Code = new();

        public static Task Launch() => Forward<ChromeExtension>(x =>
        {
            // The code is cleared on each launch, so a code typed on an earlier visit is not sent
            // again.
            x.Code.Set("");
            x.Video.Url.Set(Feature.Chrome.VideoUrl);
        });

        public Task TapDownload() => Device.OS.OpenBrowser(UrlDiscovery.GetMarketingWebsiteUrl(Zebble.Billing.BillingContext.PaymentAuthority, "chrome-extension"));

        public async Task TapAuthorize()
        {
            if (Code.Value.IsEmpty())
            {
                Dialogs.Toast("Please enter the access code.");
                return;
            }

            // The code is sent trimmed; on a false result no message is shown here.
            if (await LoginService.AuthorizeBrowserExtension(Code.Value.Trim()))
                Dialogs.Toast("The extension is authorised.");
        }
    }
}
