/*
 * Provides a base for billing operations that opens a store connection for the item type, runs the
 * subclass's DoExecute and disconnects in a finally block. When ConnectAsync returns false,
 * Execute yields default(TOut), such as false or null, without calling DoExecute.
 * SubscriptionPriceProvider uses this flow to fetch the two annual subscription prices, copy them
 * into the SubscriptionProduct instances and persist them.
 */
using Plugin.InAppBilling;
using Plugin.InAppBilling.Abstractions;
using System;
using Zebble;
using UI;
using ItemType = Plugin.InAppBilling.Abstractions.ItemType;
using System.Threading.Tasks;

namespace Domain
{
    internal abstract class SubscriptionCommand<TOut>
    {
        protected static IInAppBilling Billing => CrossInAppBilling.Current;

        public Task<TOut> Execute()
        {
           return  TryExecute();   
        }

        protected abstract Task<TOut> DoExecute();

        protected abstract ItemType Type { get; }

        private async Task<TOut> TryExecute()
        {
            try
            {
                if (!await Billing.ConnectAsync(Type)) return default;
                return await DoExecute();
            }
            catch (Exception e)
            {
                // Errors are logged only when the device is online, then rethrown unchanged to the
                // caller.
                if (!await UIContext.IsOffline()) Device.Log.Error(e);

                throw;
            }
            finally
            {
                // Disconnect runs after a false connect, a result or an exception. A disconnect
                // failure is logged, so the original outcome still reaches the caller.
                try { await Billing.DisconnectAsync(); }
                catch { Device.Log.Error("Failed to disconnect from billing!"); }
            }
        }
    }

    internal class SubscriptionPriceProvider : SubscriptionCommand<bool>
    {
        /// <summary>
        /// The property is virtual, so a subclass can request other product ids through the same
        /// flow.
        /// </summary>
        protected virtual string[] ProductIds => new[] { SubscriptionProduct.AnnualPro.Id, SubscriptionProduct.AnnualEssential.Id };

        protected override ItemType Type => ItemType.Subscription;

        protected override async Task<bool> DoExecute()
        {
            try
            {
                var products = await Billing.GetProductInfoAsync(Type, ProductIds);

                if (products is null)
                    throw new Exception($"No product info was retrieved for {ProductIds.ToString(", ")}");

                foreach (var x in products)
                    SubscriptionProduct.Update(x.ProductId, x.LocalizedPrice, x.MicrosPrice / (decimal)1000000);

                // All four products are saved, including lifetime ones not fetched here, because
                // the file stores every product by position.
                SubscriptionProduct.SavePrices();

                return true;
            }
            catch (InAppBillingPurchaseException ex)
            {
                Device.Log.Error(ex);
                throw;
            }
            catch (Exception ex)
            {
                Device.Log.Error(ex);
                throw;
            }
        }
    }
}
