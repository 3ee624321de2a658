/*
 * Displays one subscription product as a tappable, shadowed button showing its price and promo
 * text, both bound to a Bindable set through For. On Windows a tap opens the web purchase page. On
 * other platforms the user confirms the terms and the store purchase runs behind a waiting
 * indicator. On success the subscription type is recorded on the user, saved, the UI cache is
 * cleared and the practice page opens. On failure, iOS shows the store's message, while other
 * platforms offer web payment instead.
 */
namespace UI.Modules
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Domain;
    using UI.Pages;
    using Zebble;

    [EscapeGCop("Auto-generated")]
    public class SubscriptionButton : Zebble.Stack
    {
        public TextView Price;
        public TextView Promo;

        readonly Bindable<SubscriptionProduct> Product = new Bindable<SubscriptionProduct>();

        /// <summary>
        /// Builds text such as "&lt;local price&gt; / year" for products whose type name starts
        /// with "Annual", and "&lt;local price&gt; / lifetime" for any other product. When the
        /// boolean config flag is on, the period word is replaced with localized text. A null
        /// product gives an empty string, which covers the binding before For is set.
        /// </summary>
        private string GetPrice(SubscriptionProduct value)
        {
            var isCafeBazaar = Config.Get<bool>("CafeBazaar");
            if (value == null)
                return "";
            var title = value.GetType().Name.StartsWith("Annual") ? "year" : "lifetime";
            if (isCafeBazaar == true)
            {
                title = title.Replace("year", "اشتراک سالیانه");
                title = title.Replace("lifetime", "همیشگی");
            }
            return (string)value.LocalPrice + " / " + title;
        }

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();
            this.ClipChildren = false;
            Tapped.Handle(HandleTapped);
            Price = new TextView() { Id = "Price" }.Bind("Text", Product, GetPrice);
            Promo = new TextView() { Id = "Promo" }.Bind("Text", Product, x => x == null ? "" : x.GetPromo());
            await this.AddRange(Price, Promo);
        }

        public SubscriptionProduct For
        {
            set { Product.Value = value; }
        }

        public override async Task OnInitializing()
        {
            await base.OnInitializing();
            this.WithShadow(5);
        }

        Task WebsiteTapped() => Device.OS.OpenBrowser("https://www.vocabstore.example/buy.html#offer");

        /// <summary>
        /// Resolves true only when the user picks Continue.
        /// </summary>
        Task<bool> Confirm() => Alert.Show("Get " + Product.Value.Title, Product.Value.GetTerms(),
            new KeyValuePair<string, bool>("Cancel", false), new KeyValuePair<string, bool>("Continue", true));

        async Task TryWebsitePayment(bool cancelled)
        {
            // Produces "Your payment attempt was cancelled" when cancelled, otherwise "Your
            // payment attempt was not successful".
            var reason = "Your payment attempt was " + "cancelled".OnlyWhen(cancelled).Or("not successful");

            if (await Alert.Confirm("Not successful", $"{reason}. Would you like to try paying with a card directly?"))
                await WebsiteTapped();
        }

        async Task HandleTapped()
        {
            if (Device.OS.Platform == DevicePlatform.Windows)
            {
                await WebsiteTapped();
                return;
            }

            if (!await Confirm()) return;

            // The finally block hides the waiting indicator on every path out of the try,
            // including the early returns and any exception.
            await Waiting.Show(true);
            try
            {
                var result = await Store.Subscribe(Product);
                // Only the exact string "OK" counts as success. Any other result is either
                // "Cancelled" or a message to show.
                if (result == "OK") { await Proceed(); return; }

                // On iOS no web fallback is offered, and a cancellation closes without any alert.
                if (Device.OS.Platform == DevicePlatform.IOS)
                {
                    if (result != "Cancelled")
                        await Alert.Show("Note", result);

                    return;
                }

                await TryWebsitePayment(result == "Cancelled");
            }
            finally
            {
                await Waiting.Hide();
            }
        }

        async Task Proceed()
        {
            // The subscription type is saved to the user file before the cache is cleared and the
            // practice page opens.
            User.Current.SubscriptionType = Product.Value.GetSubscriptionType();
            await UserFile.Save();
            await Alert.Show("Your subscription is active", "Thanks for your trust in SolveRio.");
            await UIContext.ClearCache();
            await VM.Pages.Practice.Launch();
        }
    }
}
