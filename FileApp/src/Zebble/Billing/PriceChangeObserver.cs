/*
 * Records one analytics event per price update outcome, named by source and result (e.g.
 * "Flbk_Scs"). The event carries every product's local original and discounted prices, plus the
 * country and payment authority.
 */
using Domain;
using Microsoft.Extensions.Logging;
using Olive;
using System;
using System.Linq;

namespace Zebble.Billing
{
    class PriceChangeObserver
    {
        static readonly AnalyticsScope PriceObserver = new("PriceObserver");

        public static void Succeeded(bool fallback) => LogPrices((fallback ? "Flbk" : "Str") + "_Scs");

        public static void Failed(bool fallback) => LogPrices((fallback ? "Flbk" : "Str") + "_Fld");

        static void LogPrices(string result)
        {
            try
            {
                // Keys are product ids, so a duplicate id, or an id equal to "Cntry" or "Pltfrm",
                // throws; the catch below only logs it.
                var arg = BillingContext.Current.GetProducts().ToDictionary(p => p.Id, p => $"OP:{p.LocalOriginalPrice}_DP:{p.LocalDiscountedPrice}");
                arg.Add("Cntry", UserSession.Current.CountryCode);
                arg.Add("Pltfrm", BillingContext.PaymentAuthority);
                Analytics.Record(PriceObserver, result, @params: arg);
            }
            catch (Exception ex) { Log.For(typeof(PriceChangeObserver)).LogError(ex, "Failed to observe price changes. Result: " + result + ", Error: " + ex.Message); }
        }
    }
}
