/*
 * Popup announcing a heart refill with its amount and description; it is skipped for Pro users and
 * shown one second after the call.
 */
using System;
using System.Threading.Tasks;
using Domain;
using VM.Components;

namespace VM.Pages
{
    class HeartsRefilledPopUp : ModalScreen
    {
        public Bindable<int> Amount = new();
        public Bindable<string> Description = new();

        public static async Task Launch(int amount, string description)
        {
            // Pro users have unlimited hearts, so no popup appears.
            if (BillingContext.Current.HasPro()) return;
            await Task.Delay(1.Seconds());

            // Shown without awaiting, so Launch completes once the popup is requested.
            ViewModel.ShowPopUp<HeartsRefilledPopUp>(x =>
            {
                x.Amount.Set(amount);
                x.Description.Set(description);
            }).RunInParallel();
        }

        public Task TapClose() => ViewModel.HidePopUp();
    }
}
