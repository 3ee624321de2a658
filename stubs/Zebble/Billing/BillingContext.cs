// Stand-in for Zebble's billing plug-in (BillingContext, its products, events and options). Its store answers only prices:
// the user has not paid (HasPro is false); only a test's own call (SetProForTest) may change that.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Olive;

[assembly: InternalsVisibleTo("FileApp.Tests")]

namespace Zebble.Billing
{
    public class BillingContextOptions
    {
        public Uri BaseUri { get; set; }
    }

    /// <summary>The user the store and the billing server know.</summary>
    public class BillingUser
    {
        public string UserId { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
    }

    public class Product
    {
        public string Id { get; set; }
        public string Title { get; set; }
        public string CurrencySymbol { get; set; } = "$";
        public string Currency { get; set; } = "USD";
        public decimal OriginalPrice { get; set; }
        public decimal DiscountedPrice { get; set; }
        public string LocalOriginalPrice => CurrencySymbol + OriginalPrice.ToString("0.00");
        public string LocalDiscountedPrice => CurrencySymbol + DiscountedPrice.ToString("0.00");

        /// <summary>The price to pay with its currency symbol, optionally changed first (e.g. per month).</summary>
        public string FullPrice(Func<decimal, decimal> change = null) =>
            CurrencySymbol + Math.Round((change ?? (x => x))(DiscountedPrice), 2).ToString("0.00");
    }

    /// <summary>A price that a price source gives for a product, in micros (1 = 1,000,000).</summary>
    public record ProductPrice(string ProductId, decimal OriginalMicrosPrice, decimal DiscountedMicrosPrice, string Currency);

    public class PriceUpdateFailedEventArgs
    {
        public Task UpdatePrice(ProductPrice price)
        {
            var product = BillingContext.Current.GetOrAddProduct(price.ProductId);
            {
                product.OriginalPrice = price.OriginalMicrosPrice / 1000000;
                product.DiscountedPrice = price.DiscountedMicrosPrice / 1000000;
                product.Currency = price.Currency;
            }

            return Task.CompletedTask;
        }
    }

    public class SubscriptionRestoredEventArgs { }
    public class SubscriptionPurchasedEventArgs { }

    public enum PurchaseResult
    {
        Successful, CancelledOrNotCompleted, AlreadySubscribedAtAnnual, AlreadySubscribedAtMonthly,
        AlreadySubscribedToOtherAccount, NotAvailable
    }

    public enum VoucherApplyStatus { Succeeded, InvalidInput, Expired }

    public enum SubscriptionPlan { Basic, Pro }

    public class BillingContext
    {
        /// <summary>The products the stand-in store was set up with (every code the app declares) and their prices in USD:
        /// the app's own price where it names one (its SubscriptionProduct classes), else one the stand-in gives.</summary>
        static readonly (decimal Price, string Ids)[] StoreProducts =
        {
            (59m, "annual_pro pro_annual_2023 ProAnnual solverio_annually"), (11.99m, "standard_annual standard_annual_ios EssentialAnnual"),
            (99m, "solverio_life ProLife"), (39m, "essential_life EssentialLife"), (89.99m, "pro_annual_family_2023"),
            (9.99m, "solverio_monthly pro_monthly_2021 pro_monthly_2023 ProMonthly"), (4.99m, "essential_monthly_2021 EssentialMonthly"),
            (14.99m, "pro_monthly_family_2023"), (24.99m, "solverio_quarterly"), (3.99m, "charity")
        };

        public static BillingContext Current { get; private set; } = new();

        /// <summary>The store that takes the payment.</summary>
        public static string PaymentAuthority => "GooglePlay";

        public static readonly AsyncEvent<SubscriptionRestoredEventArgs> SubscriptionRestored = new();
        public static readonly AsyncEvent<SubscriptionPurchasedEventArgs> SubscriptionPurchased = new();
        public static readonly AsyncEvent PriceUpdated = new();
        public static readonly AsyncEvent<PriceUpdateFailedEventArgs> PriceUpdateFailed = new();

        public BillingContextOptions Options { get; private set; } = new();
        readonly List<Product> Products = new();
        bool hasPro;

        public bool IsLoaded { get; private set; }

        /// <summary>The store has listed its products with their prices from its start.</summary>
        public BillingContext() => SetStorePrices();

        public static void Initialize(BillingContextOptions options, BillingUser user)
        {
            Current.Options = options ?? new();
            Current.IsLoaded = true;
        }

        public bool HasPro() => hasPro;
        public bool IsBasic() => !HasPro();

        /// <summary>For tests only: sets what the (unreached) store would answer about the subscription.</summary>
        internal void SetProForTest(bool value) => hasPro = value;

        public Product GetProduct(string productId)
        {
            lock (Products) return Products.FirstOrDefault(x => x.Id == productId);
        }

        internal Product GetOrAddProduct(string productId)
        {
            lock (Products)
            {
                var result = GetProduct(productId);
                if (result == null) Products.Add(result = new Product { Id = productId });
                return result;
            }
        }

        public Product[] GetProducts()
        {
            lock (Products) return Products.ToArray();
        }

        /// <summary>The store answers the prices of the products it was set up with (nothing is bought).</summary>
        public Task UpdateProductPrices(BillingUser user)
        {
            SetStorePrices();
            return PriceUpdated.Raise();
        }

        void SetStorePrices()
        {
            foreach (var (price, ids) in StoreProducts)
                foreach (var id in ids.Split(' ')) { var product = GetOrAddProduct(id); product.OriginalPrice = product.DiscountedPrice = price; }
        }

        /// <summary>Asks the (absent) store again: nothing is bought, so nothing changes.</summary>
        public Task<bool> Refresh(BillingUser user) { IsLoaded = true; return Task.FromResult(false); }

        public Task BackgroundRefresh(BillingUser user) => Refresh(user);

        public Task<bool> RestoreSubscription(BillingUser user, bool shouldPopUp = true) => Task.FromResult(false);

        public Task<(PurchaseResult, string)> PurchaseSubscription(BillingUser user, string productId) =>
            Task.FromResult((PurchaseResult.CancelledOrNotCompleted, (string)null));

        public Task<VoucherApplyStatus> ApplyVoucher(BillingUser user, string code) => Task.FromResult(VoucherApplyStatus.InvalidInput);

        public Task LaunchManageSubscriptions() => Task.CompletedTask;
    }
}
