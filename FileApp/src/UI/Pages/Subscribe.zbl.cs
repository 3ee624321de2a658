/*
 * Subscription page. After initialization it starts a background country check and pins the
 * popular badge to the LifeEss option. It refreshes the free-deal label each time the page is
 * shown or revisited. For some returning users it scrolls down. Restore and voucher both end in
 * Proceed, which stores the chosen subscription type, saves the user file, clears the UI cache and
 * launches practice.
 */
using System;
using Domain;
using System.Threading.Tasks;
using Zebble;
using Zebble.Device;
using UI.Modules;

namespace UI.Pages
{
    public partial class Subscribe : UI.Templates.Default
    {
        /// <summary>
        /// Seeded from the current UTC ticks cast to int, and shared by all instances. PromoteFree
        /// uses it for its half-chance scroll.
        /// </summary>
        static Random Random = new Random((int)LocalTime.UtcNow.Ticks);

        public SubscriptionProduct Choice = SubscriptionProduct.AnnualPro;

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            await WhenShown(() => Thread.Pool.RunOnNewThread(HandleIran));

            // The badge sits 40 left of the right edge of LifeEss and 17 below its top; X 100 and
            // width 200 give a badge X of 260.
            PopularBadge.X.BindTo(LifeEss.X, LifeEss.Width, (x, y) => x + y - 40);
            PopularBadge.Y.BindTo(LifeEss.Y, x => x + 17);

            await NowAndOnPageRevisiting(ShowActiveFreeDeal);
            await WhenShown(PromoteFree);
        }

        async Task HandleIran()
        {
            // A true config flag skips the check. Otherwise it waits for a connection, and any
            // lookup failure is swallowed so it never surfaces on the page.
            if (Config.Get("CafeBazaar", false))
                return;

            await UIContext.AwaitConnection();

            try
            {
                if (await Country.IsIran())
                    await Iran.IgnoredAsync(false);
            }
            catch { }
        }

        async Task PromoteFree()
        {
            // Scrolls only when arriving from start-up, for users added over 10 days ago and not
            // expired, on about half of visits. It waits 200 ms and stops if the user has
            // navigated away.
            if (Nav.Param<string>("From") != "StartUp") return;

            if (User.Current.DateAdded > LocalTime.Now.AddDays(-10)) return;
            if (Store.GetStatus() == SubscriptionStatus.Expired) return;
            if (Random.Next(2) != 1) return;

            await Task.Delay(200);
            if (Nav.CurrentPage != this) return;

            await BodyScroller.ScrollTo(y: 300);
        }

        async Task ShowActiveFreeDeal()
        {
            // Uses the deal with the latest expiry and hides the label when there is none. An
            // active deal shows days left, styled as expiring under 3 days; an ended one says so.
            var latest = User.Current.GetFreeDeals().WithMax(x => x.Expiry);
            await ActiveFreeDeal.IgnoredAsync(latest == null);
            if (latest == null) return;

            if (latest.IsActive)
            {
                ActiveFreeDeal.Text = "You have " + "day".ToCountString(latest.DaysLeft) + " Free Pro remaining.";
                await ActiveFreeDeal.SetCssClass("expiring".OnlyWhen(latest.DaysLeft < 3));
            }
            else
            {
                ActiveFreeDeal.Text = $"Your {latest.Days} days Free Pro has ended.\nPlease subscribe, or get another free deal.";
                await ActiveFreeDeal.SetCssClass("expired");
            }
        }

        async Task Proceed()
        {
            User.Current.SubscriptionType = Choice.GetSubscriptionType();
            await UserFile.Save();

            await Alert.Show("Your subscription is active", "Thanks for your trust in SolveRio.");
            await UIContext.ClearCache();
            await Practice.Launch();
        }

        async Task OnRestore()
        {
            await Waiting.Show();

            try
            {
                // On success it returns without hiding the waiting indicator. A false result or a
                // logged exception falls through to hiding it and a toast that is not awaited.
                if (await Store.Activate(userRequest: false))
                {
                    await Proceed();
                    return;
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }

            await Waiting.Hide();

            Alert.Toast($"Subscription not found. If you believe to have an active subscription please contact support@lexicon-trainer.example").RunInParallel();
        }

        async Task OnUseVoucher()
        {
            var code = await PromptAlert.Show("Voucher Code", "Please type in your voucher code to activate your Pro.");

            // " ab12 " becomes "AB12", and blank input returns early. A null expiry from
            // ApplyVoucher means invalid, and a past UTC expiry means expired.
            code = code.ToUpperOrEmpty().Trim();
            if (code.LacksValue()) return;

            var status = await Store.ApplyVoucher(code);

            if (status.HasValue == false)
                await Alert.Show("Invalid voucher code. Please try again.");
            else if (status.Value < LocalTime.UtcNow)
                await Alert.Show("Voucher code is expired.");
            else
                await Proceed();
        }

        bool IsIos() => Device.OS.Platform == DevicePlatform.IOS;

        Task IranTapped()
        {
            Device.Sharing.Email.Share(subject: "SolveRio Pro (Iran)", body: "Dear SolveRio team\nI am interested in buying SolveRio Pro Subscription for [1 Year / Lifetime]\nPlease send me the payment details and a voucher code to activate it.");
            return Task.CompletedTask;
        }

        protected override bool ShowDailyProgress() => false;

        Task OnTaC() => Device.OS.OpenBrowser("https://www.lexicon-trainer.example/terms.html");
        Task OnPP() => Device.OS.OpenBrowser("https://www.lexicon-trainer.example/terms.html#privacy");
    }
}
