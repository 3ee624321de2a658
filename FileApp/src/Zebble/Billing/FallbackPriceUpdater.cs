/*
 * Fills product prices from a downloaded price list after the store's own price update has failed.
 * Update downloads a JSON catalog for the user's country and maps each catalog product to one or
 * more store product ids. It pushes a price for each of those ids into the event args, then
 * reports success to PriceChangeObserver with fallback set. Any exception, including an empty
 * download, is logged and reported as a fallback failure instead of being rethrown.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Domain;
using Microsoft.Extensions.Logging;
using Olive;
using SolveRio;

namespace Zebble.Billing
{
    class FallbackPriceUpdater
    {
        static readonly ILogger Logger = Olive.Log.For<FallbackPriceUpdater>();

        public static async Task Update(PriceUpdateFailedEventArgs args)
        {
            using var _ = Logger.BeginScope("Trying to fetch products' price…");

            try
            {
                var userCountry = UserSession.Current.CountryCode;
                Logger.LogDebug($"The user's country is {userCountry}");

                // Uses "US" when the user has no country code.
                var priceCatalog = await GetCatalogPrices(userCountry.Or("US"));
                Logger.LogDebug($"Found {priceCatalog.Length} products");

                foreach (var item in priceCatalog)
                {
                    var ids = GetCorrespondingProductIds(item.ProductId);
                    // Catalog products without a mapping are skipped and do not count as a
                    // failure.
                    if (ids.None()) { Logger.LogDebug("No corresponding product ids were found for '" + item.ProductId + "'."); continue; }

                    await ids.DoAsync(id => args.UpdatePrice(new(id, item.OriginalMicrosPrice, item.DiscountedMicrosPrice, item.Currency)));
                }

                PriceChangeObserver.Succeeded(fallback: true);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, $"Failed to update prices using GlobalPay.");
                PriceChangeObserver.Failed(fallback: true);
            }
        }

        static async Task<ProductCatalog[]> GetCatalogPrices(string countryCode)
        {
            var data = await UserSession.Download(UrlDiscovery.GetStripePriceListUrl(countryCode).AsUri());

            // Turning an empty download into an exception makes Update report a failure instead of
            // deserializing nothing.
            if (data.None()) throw new HandledException("Failed to fetch the catalog");

            return JsonSerializer.Deserialize<ProductCatalog[]>(data);
        }

        /// <summary>
        /// EssentialAnnual maps to two store ids, so a single catalog entry updates both products.
        /// </summary>
        static string[] GetCorrespondingProductIds(string productId) => productId switch
        {
            "ProMonthly" => new[] { "pro_monthly_2021" },
            "ProAnnual" => new[] { "annual_pro" },
            "ProLife" => new[] { "solverio_life" },
            "EssentialMonthly" => new[] { "essential_monthly_2021" },
            "EssentialAnnual" => new[] { "standard_annual", "standard_annual_ios" },
            "EssentialLife" => new[] { "essential_life" },
            _ => null,
        };

        class ProductCatalog
        {
            public string ProductId { get; set; }
            public decimal Price { get; set; }
            public decimal OriginalMicrosPrice => TmpToMicros(Price);
            public decimal DiscountedMicrosPrice => TmpToMicros(Price);
            public string Currency { get; set; }

            /// <summary>
            /// Scales a price to micro units, e.g. 9.99 becomes 9990000; both price properties are
            /// derived from the same Price.
            /// </summary>
            static decimal TmpToMicros(decimal price) => price * 1_000_000;
        }
    }
}
