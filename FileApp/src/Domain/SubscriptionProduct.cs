/*
 * Holds the four purchasable products as static singletons created in the static constructor, each
 * with an id, title, term, amount and bindable display price. Prices start from constructor
 * values, are overwritten from a cached text file when it exists, and are later replaced with
 * store data through Update. SavePrices writes them back as one amount|localPrice line per product
 * in the order of All. GetTerms builds purchase wording from the lifetime flag, price and free
 * days.
 */
using Newtonsoft.Json;
using Plugin.InAppBilling.Abstractions;
using System;
using System.IO;
using System.Linq;
using Zebble;
using ItemType = Plugin.InAppBilling.Abstractions.ItemType;

namespace Domain
{
    public abstract class SubscriptionProduct
    {
        public static SubscriptionProduct AnnualPro;
        public static SubscriptionProduct LifePro;
        public static SubscriptionProduct LifeEssential;
        public static SubscriptionProduct AnnualEssential;

        /// <summary>
        /// Each access returns a new array in a fixed order, and the price file's line positions
        /// depend on that order.
        /// </summary>
        public static SubscriptionProduct[] All => new[] { AnnualPro, AnnualEssential, LifePro, LifeEssential };

        public string Title, Id;
        public decimal Amount;

        internal int Months;

        public readonly Bindable<string> LocalPrice = new Bindable<string>();

        /// <summary>
        /// This is read from config on each access; subclass constructors use it to override the
        /// amount and display price.
        /// </summary>
        public bool IsCafeBazaar => Config.Get<bool>("CafeBazaar");

        protected SubscriptionProduct(string id, string title, int months, decimal price)
        {
            Id = id;
            Title = title;
            Months = months;
            Amount = price;

            // The default display is "$" plus the decimal, such as "$59", until the file or store
            // data replaces it.
            LocalPrice.Set("$" + price);
        }

        public static void Update(string id, string localPrice, decimal amount)
        {
            // Unknown ids are ignored, so store results for other products change nothing.
            var type = All.FirstOrDefault(x => x.Id == id);
            if (type is null) return;

            type.LocalPrice.Set(localPrice);
            type.Amount = amount;
        }

        static SubscriptionProduct()
        {
            AnnualPro = new AnnualPro();
            LifePro = new LifePro();
            LifeEssential = new LifeEssential();
            AnnualEssential = new AnnualEssential();
            // This runs after all four instances exist, because ReloadPrices calls Reload on each
            // entry of All.
            if (File.Exists()) ReloadPrices();
        }

        private static void ReloadPrices()
        {
            var lines = File.ReadAllText().Trim().ToLines().Trim().ToArray();

            // A line-count mismatch discards the whole file and keeps constructor prices, so a
            // file with a different number of products is never assigned by position.
            if (lines.Length != All.Length) return;
            All.Do((p, i) => p.Reload(lines[i]));
        }

        private void Reload(string data)
        {
            var records = data.Split('|').Trim().ToArray();

            // A line that does not split into exactly two parts leaves that product's price
            // unchanged.
            if (records.Length != 2) return;// Bad data
            Amount = decimal.Parse(records[0]);
            LocalPrice.Value = records[1];
        }

        public static bool ArePricesUpToDate()
        {
            if (!File.Exists()) return false;
            // Prices count as current for 10 days after the file was last written.
            return File.LastWriteTimeUtc > LocalTime.UtcNow.AddDays(-10);
        }

        public static void SavePrices() => File.WriteAllText(All.Select(v => $"{v.Amount}|{v.LocalPrice.Value}").ToLinesString());

        private static FileInfo File => Device.IO.File("SubscriptionPrices-v3.txt");

        protected virtual bool IsLifetime => false;

        public string GetTerms()
        {
            // Lifetime products get single-charge wording. All others promise a FreeDays trial
            // followed by yearly auto-renewal, whatever their Months value.
            if (IsLifetime) return $"Your {PaymentAuthority()} account will be charged {(string)LocalPrice} once only. Your subscription will never expire.";

            return $"Start free for {FreeDays} days.\n\nThen your {PaymentAuthority()} account will be charged " + LocalPrice + $" automatically. It will auto-renew within 24h before the year ends.\n\nYou can cancel anytime in your {PaymentAuthority()}.";
        }

        private static string PaymentAuthority()
        {
            // Android names CafeBazaar only when the config flag is set. Any platform other than
            // iOS and Android gets "Windows Store".
            var cafeBazaar = Config.Get<bool>("CafeBazaar");

            switch (Device.OS.Platform)
            {
                case DevicePlatform.iOS: return "iTunes";
                case DevicePlatform.Android: return cafeBazaar ? "CafeBazaar" : "Google Play";
                default: return "Windows Store";
            }
        }

        public abstract string GetPromo();

        public virtual string GetSubscriptionType() => "Pro";

        public override string ToString() => Title;

        public virtual ItemType GetItemType() => ItemType.Subscription;

        protected virtual int FreeDays => 7;

        private string GetMonthlyPrice()
        {
            // 59 / 12 = 4.9166… rounds up to 4.92. For 500000 / 1000 = 500, "N2" gives "500.00",
            // and TrimEnd leaves "500".
            var result = Amount / Months;

            result = result.RoundUpToNearest(0.01M);
            result = Math.Round(result, 2);

            return result.ToString("N2").TrimEnd(".00");
        }
    }
}
