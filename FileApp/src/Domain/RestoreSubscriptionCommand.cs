/*
 * Restores earlier store purchases for the current user. DoExecute queries subscriptions first and
 * then in-app purchases, and registers each returned purchase token with the user. It returns true
 * if either query found anything. Any exception is logged and counts as finding nothing.
 */
using Plugin.InAppBilling.Abstractions;
using System;
using System.Threading.Tasks;
using Zebble;

namespace Domain
{
    class RestoreSubscriptionCommand : SubscriptionCommand<bool>
    {
        protected override ItemType Type => ItemType.Subscription;

        protected virtual async Task RecognizePurchase(InAppBillingPurchase purchase)
        {
            await User.Current.AddPurchasedSubscription(purchase.PurchaseToken);
            // On Android, the LifeEssential and LifePro products also send a
            // GooglePlayLifetimeSubscriptionQueueMessage after the token is added.
            if (Device.OS.Platform == DevicePlatform.Android
                && purchase.ProductId.IsAnyOf(SubscriptionProduct.LifeEssential.Id, SubscriptionProduct.LifePro.Id))
                await new GooglePlayLifetimeSubscriptionQueueMessage(purchase).Send();
        }

        protected override async Task<bool> DoExecute()
        {
            // The two fetches run one after the other. In-app purchases are still checked when
            // subscriptions were found, and a failure in one does not skip the other.
            var subs = await Fetch(ItemType.Subscription);
            var inApps = await Fetch(ItemType.InAppPurchase);
            return subs || inApps;
        }

        private async Task<bool> Fetch(ItemType type)
        {
            try
            {
                var purchases = await Billing.GetPurchasesAsync(type, null);
                // An empty result gives false, so "nothing restored" looks the same as a caught
                // failure.
                if (purchases.None()) return false;

                foreach (var purchase in purchases)
                    await RecognizePurchase(purchase);

                return true;
            }
            catch (InAppBillingPurchaseException ex)
            {
                Device.Log.Error(ex, "Fetch");
                return false;
            }
            catch (Exception ex)
            {
                Device.Log.Error(ex);
                return false;
            }
        }
    }
}
