/*
 * Builds the membership purchase page from view-model bindings: a benefits carousel, a plans
 * section and a financial-aid panel. The plans section holds three alternative card sets, and
 * Model.ChoiceMode keeps one visible: 'A' for vertical, 'B' for new horizontal, 'C' for old
 * horizontal. Every set binds to the same model selection flags and tap handlers, so picking a
 * plan in any layout changes the same model state. After initialization, the yearly badge text is
 * worked out from product prices. Option A cards are equalized in height when navigation starts,
 * and the carousel and selected card animate on delays once it completes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Zebble;
using Zebble.Billing;
using Zebble.Mvvm;
using static Olive.OliveExtensions;
using static UI.UIExtensions;
using static Zebble.Device.OS;

namespace UI.Pages
{
    [CacheView]
    partial class Membership : ScrollableNavBarPage, ITemplate<VM.Pages.Membership>
    {
        /// <summary>
        /// The page binds its state from this model, and every tap calls one of its methods rather
        /// than changing views directly.
        /// </summary>
        public VM.Pages.Membership Model = ViewModel.The<VM.Pages.Membership>();

        /// <summary>
        /// Static entry that defers to the view-model's Launch, passing the navigation method
        /// through.
        /// </summary>
        public static Task Launch(string navigationMethod) => VM.Pages.Membership.Launch(navigationMethod);

        public UI.Modules.ProBenefitsCarousel Benefits = new UI.Modules.ProBenefitsCarousel();
        /// <summary>
        /// These cards are fields because OnInitialized reads their prices and badge text after
        /// binding; the other cards stay local.
        /// </summary>
        public VChoice VYearly = new VChoice();
        public NewHChoice HMonthly = new NewHChoice();
        public NewHChoice HYearly = new NewHChoice();
        public OldHChoice OldHCharity = new OldHChoice();
        public OldHChoice OldHMonthly = new OldHChoice();
        public OldHChoice OldHYearly = new OldHChoice();

        protected override async Task InitializeFromMarkup()
        {
            await base.InitializeFromMarkup();

            NavBar.Title = "12 Reasons to Join";
            var close = new XIcon().On(x => x.Tapped, Model.TapClose).Set(x => { x.Style.Margin(5); });
            var buyInIran = new BuyInIran().On(x => x.PricesButton.Tapped, Model.TapIranianBanner);
            Benefits.Id("Benefits");

            var plans = new Spacer { Xl = true }.Bind("BackgroundColor", () => SolveRioColors.Shade1).Set(x => x.Style.Margin.Top(22.5f));
            // The heading shows only for layout 'A'; the horizontal layouts have none.
            var plansTitle = new Title { Text = "Choose your plan", Translate = true }
                .Bind("TextColor", () => SolveRioColors.Eggplant.OrIfDark(SolveRioColors.Light3))
                .Bind("Ignored", () => Model.ChoiceMode, x => x != 'A')
                .Set(x => x.Style.Padding.Bottom(12));

            // The tabs and family note hide entirely when the model says family plans are not
            // available.
            var family = new Zebble.Stack().Bind("Ignored", () => Model.IsFamilyAvailable, x => !x).Set(x => x.Style.Padding.Bottom(7.5f));
            var tabs = new Row().Bind("BackgroundColor", () => SolveRioColors.Frame3);
            var individualTab = new TabItem { Text = "Individual" }.Bind("IsSelected", () => Model.IsIndividualSelected)
                .On(x => x.Tapped, () => Model.TapIndividual());
            var familyTab = new TabItem { Text = "Family" }.Bind("IsSelected", () => Model.IsFamilySelected)
                .On(x => x.Tapped, () => Model.TapFamily());
            // Hidden while Individual is selected, so the note shows only with the Family tab.
            var familyNote = new Zebble.Stack().Bind("Ignored", () => Model.IsIndividualSelected).Set(x => x.Style.Padding.Top(7.5f));
            var familyInfo = new Info { Text = "Family Sharing lets you and up to 5 other family members get Pro with one payment." }
                .Bind("TextColor", () => SolveRioColors.InvertedText);

            var verticalChoices = new Row().Bind("Ignored", () => Model.ChoiceMode, x => x != 'A').Set(x => x.Style.Padding(5));
            var vMonthly = new VChoice { Title = "Monthly" }.Bind("ProductId", () => Model.MonthlyProductId).Bind("IsSelected", () => Model.IsMonthlySelected)
                .On(x => x.Tapped, () => Model.TapMonthly());
            var vGap1 = new HGap { Xs = true };
            VYearly.Id("VYearly");
            // Title "Yearly" must be set before the ProductId binding, because that is what lets
            // the ProductId setter write the per-month line.
            VYearly.Title = "Yearly";
            VYearly.IsPopular = true;
            VYearly.ExtraInfo = "14 days\nfree trial";
            VYearly.Bind("ProductId", () => Model.AnnualProductId).Bind("IsSelected", () => Model.IsAnnualSelected)
                .On(x => x.Tapped, () => Model.TapAnnual());
            var vGap2 = new HGap { Xs = true };
            // Initializer assignments run in written order, so Title precedes ProductId, and Set
            // then gives fixed discount wording. In charity mode this card hides and vCharity
            // shows instead.
            var vLifetime = new VChoice { Title = "Lifetime", ProductId = "solverio_life", ExtraInfo = string.Empty }
                .Bind("Ignored", () => Model.CharityMode, x => x).Bind("IsSelected", () => Model.IsLifeSelected)
                .On(x => x.Tapped, () => Model.TapLife())
                .Set(x => x.Discount.Text = "Commit once to reach English mastery");
            var vCharity = new VChoice { Title = "Charitable Monthly", ExtraInfo = "🎁 Qualified", ProductId = "charity" }
                .Bind("Ignored", () => Model.CharityMode, x => !x).Bind("IsSelected", () => Model.IsCharitySelected)
                .On(x => x.Tapped, () => Model.TapCharity());

            // Layout 'B'. HMonthly hides in charity mode, and hCharity shows only in it.
            var newHorizontalChoices = new Zebble.Stack().Bind("Ignored", () => Model.ChoiceMode, x => x != 'B');
            HMonthly.Id("HMonthly");
            HMonthly.Title = "Monthly";
            HMonthly.Bind("ProductId", () => Model.MonthlyProductId).Bind("IsSelected", () => Model.IsMonthlySelected)
                .Bind("Ignored", () => Model.CharityMode, x => x)
                .On(x => x.Tapped, () => Model.TapMonthly())
                .Set(x => x.Style.Margin.Bottom(7.5f));
            HYearly.Id("HYearly");
            HYearly.Title = "Yearly";
            HYearly.ExtraInfo = "14 days free trial";
            HYearly.IsPopular = true;
            HYearly.Bind("ProductId", () => Model.AnnualProductId).Bind("IsSelected", () => Model.IsAnnualSelected)
                .On(x => x.Tapped, () => Model.TapAnnual())
                .Set(x => x.Style.Margin.Bottom(7.5f));
            var hLifetime = new NewHChoice { Title = "Lifetime", ProductId = "solverio_life", ExtraInfo = string.Empty }
                .Bind("IsSelected", () => Model.IsLifeSelected)
                .On(x => x.Tapped, () => Model.TapLife())
                .Set(x => x.Discount.Text = "Commit once to reach English mastery");
            var hCharity = new NewHChoice { Title = "Charitable Monthly", ExtraInfo = "🎁 Qualified", ProductId = "charity" }
                .Bind("Ignored", () => Model.CharityMode, x => !x).Bind("IsSelected", () => Model.IsCharitySelected)
                .On(x => x.Tapped, () => Model.TapCharity());

            var oldHorizontalChoices = new Zebble.Stack().Bind("Ignored", () => Model.ChoiceMode, x => x != 'C');
            OldHCharity.Id("OldHCharity");
            OldHCharity.Title = "Charitable Monthly";
            // Set after Title, so OldHChoice's override sees "Charitable Monthly" and writes the
            // monthly sentence into the price line.
            OldHCharity.ProductId = "charity";
            OldHCharity.ExtraInfo = "🎁 Qualified";
            OldHCharity.On(x => x.Tapped, () => Model.TapCharity())
                .Bind("Ignored", () => Model.CharityMode, x => !x).Bind("IsSelected", () => Model.IsCharitySelected)
                .Set(x => x.Style.Margin.Bottom(7.5f));
            OldHMonthly.Id("OldHMonthly");
            OldHMonthly.Title = "Monthly Pro";
            OldHMonthly.Bind("ProductId", () => Model.MonthlyProductId).Bind("IsSelected", () => Model.IsMonthlySelected)
                .On(x => x.Tapped, () => Model.TapMonthly())
                .Bind("Ignored", () => Model.CharityMode)
                .Set(x => x.Style.Margin.Bottom(7.5f));
            OldHYearly.Id("OldHYearly");
            OldHYearly.Title = "Annual Pro";
            OldHYearly.ExtraInfo = "Enjoy FREE for 14 days";
            OldHYearly.IsPopular = true;
            // "Annual Pro" contains "Annual", so the bound product's price becomes the "Then pay …
            // billed annually" sentence.
            OldHYearly.Bind("ProductId", () => Model.AnnualProductId).Bind("IsSelected", () => Model.IsAnnualSelected)
                .On(x => x.Tapped, () => Model.TapAnnual())
                .Set(x => x.Discount.Text = "Or cancel any time to switch to Free.")
                .Set(x => x.Style.Margin.Bottom(7.5f));
            var oldHLifetime = new OldHChoice { Title = "Lifetime", ProductId = "solverio_life", ExtraInfo = string.Empty }
                .Bind("IsSelected", () => Model.IsLifeSelected)
                .On(x => x.Tapped, () => Model.TapLife())
                .Set(x => x.Discount.Text = "Commit once to reach English mastery")
                .Set(x => x.Style.Margin.Bottom(7.5f));
            // "Basic" matches no keyword, so its price line keeps the base text, or stays empty
            // when the billing context has no "basic" product.
            var oldHBasic = new OldHChoice { Title = "Basic", ProductId = "basic" }
                .Bind("IsSelected", () => Model.IsBasicSelected)
                .On(x => x.Tapped, () => Model.TapBasic())
                .Set(x => x.Discount.Text = "Don’t even try Pro (not recommended)");

            // Shows only when the model reports help text.
            var help = new Regular { Xs = true, Translate = true, TextAlignment = Alignment.Center, Opacity = 0.7f }
                .Bind("Text", () => Model.HelpText)
                .Bind("Ignored", () => Model.HasHelpText, x => !x)
                .Set(x => x.Style.Margin.Top(15))
                .Set(x => x.Style.Margin.Bottom(22.5f));
            // No plan is passed; the tap goes straight to Model.TapBuy.
            var buy = new AccentButton { Text = "Continue", Translate = true }.On(x => x.Tapped, Model.TapBuy);
            var footer = new MembershipFooter { Model = Model.MembershipFooter }.Set(x => x.Style.Margin.Top(30));

            // The aid panel hides while the model marks aid unavailable; its Learn More button
            // calls TapApply.
            var financialAid = new Spacer { Xl = true }.Bind("Ignored", () => Model.FinancialAidUnavailable);
            var aidFrame = new ContentFrame();
            var aidContent = new Spacer { Xs = true };
            var aidTitle = new Title { Text = "Financial Aid", Translate = true }
                .Bind("TextColor", () => SolveRioColors.Eggplant.OrIfDark(SolveRioColors.Light3));
            var aidText = new Regular { Text = "For those in serious financial hardship, we offer a discounted charitable plan.", TextAlignment = Alignment.Center, Translate = true }
                .Set(x => x.Style.Margin.Top(12))
                .Set(x => x.Style.Font.Size = 13);
            var giftImage = new ImageView { Path = "Images/Lexi/Holding-Gift.png", Alignment = Alignment.Center }.Set(x => x.Style.Height = 120);
            var learnMore = new SecondaryButton { Text = "Learn More", Translate = true }.On(x => x.Tapped, Model.TapApply);

            // Children are attached innermost first and Body last. Each AddRange order is the
            // on-screen order.
            await tabs.AddRange(new View[] { individualTab, familyTab });
            await familyNote.Add(familyInfo);
            await aidContent.AddRange(new View[] { aidTitle, aidText, giftImage, learnMore });
            await family.AddRange(new View[] { tabs, familyNote });
            await verticalChoices.AddRange(new View[] { vMonthly, vGap1, VYearly, vGap2, vLifetime, vCharity });
            await newHorizontalChoices.AddRange(new View[] { HMonthly, HYearly, hLifetime, hCharity });
            await oldHorizontalChoices.AddRange(new View[] { OldHCharity, OldHMonthly, OldHYearly, oldHLifetime, oldHBasic });
            await aidFrame.Add(aidContent);
            // All three layouts are added; only their Ignored bindings decide which one is seen.
            await plans.AddRange(new View[] { plansTitle, family, verticalChoices, newHorizontalChoices, oldHorizontalChoices, help, buy, footer });
            await financialAid.Add(aidFrame);
            await NavBar.Right.Add(close);
            await Body.AddRange(new View[] { buyInIran, Benefits, plans, financialAid });
        }

        static Task TapLearnMore() => OpenBrowser("https://portal.learning.example/teachers-plan" + "?email=" + UserSession.Current.Email + "&handle=" + UserSession.Current.UserId);

        protected override async Task OnNavigationStarted()
        {
            await base.OnNavigationStarted();

            // Only under option A are card heights equalized, so vertical cards with and without
            // extra info line up.
            if (ABTests.SB04.A)
            {
                var allChoices = GetChoices();
                var allChoicesContent = allChoices.Select(x => x.Content).ToArray();
                // Fonts are refit first because their sizes change the heights measured below.
                allChoices.Do(x => x.AdjustFonts());

                // MinLimit is cleared and heights updated before measuring, so a limit from an
                // earlier visit cannot inflate the maximum. Heights 120, 140 and 130 then all get
                // a minimum of 140.
                allChoicesContent.Do(v => v.Height.MinLimit = null);
                allChoicesContent.Do(v => v.Height.Update());

                var max = allChoicesContent.Max(c => c.ActualHeight);
                allChoicesContent.Do(v => v.Height.MinLimit = max);
                allChoicesContent.Do(v => v.Height.Update());
            }
        }

        Choice[] GetChoices()
        {
            // Picks the card type for the active test option. The tree is searched on every call,
            // so the result reflects the current cards.
            return ABTests.SB04.Option switch
            {
                "A" => this.AllDescendants<VChoice>().ToArray(),
                "B" => this.AllDescendants<NewHChoice>().ToArray(),
                "C" => this.AllDescendants<OldHChoice>().ToArray(),
            };
        }

        protected override async Task OnNavigationCompleted()
        {
            await base.OnNavigationCompleted();

            // These continuations are not awaited; after the delay their view work is passed to the
            // UI thread.
            // The carousel jumps to the requested feature after 300 ms.
            Task.Delay(300).ContinueWith(x => Thread.UI.Run(() => Benefits.CurrentSlideIndex = Model.SelectedFeatureIndex)).GetAwaiter();

            // The selected card bounces twice, at 1 s and at 1.7 s. Each run re-reads the
            // selection, and nothing happens if no card is selected.
            Task.Delay(1.Seconds()).ContinueWith(x => Thread.UI.Run(() => GetChoices().FirstOrDefault(a => a.IsSelected)?.PushBounce())).GetAwaiter();
            Task.Delay(1700.Milliseconds()).ContinueWith(x => Thread.UI.Run(() => GetChoices().FirstOrDefault(a => a.IsSelected)?.PushBounce())).GetAwaiter();
        }

        public override async Task OnInitialized()
        {
            await base.OnInitialized();

            // OriginalPrice is filled by the ProductId setter. A monthly 0 means no product was
            // found, so the badge keeps its text and the division is never reached.
            if (ABTests.SB04.B && HMonthly.OriginalPrice > 0)
                HYearly.BadgeText.Text = $"POPULAR: {Math.Round(100 - HYearly.OriginalPrice / 12 / HMonthly.OriginalPrice * 100, 1)}% OFF";

            // Same calculation for the old horizontal layout's cards.
            if (ABTests.SB04.C && OldHMonthly.OriginalPrice > 0)
                OldHYearly.BadgeText.Text = $"POPULAR: {Math.Round(100 - OldHYearly.OriginalPrice / 12 / OldHMonthly.OriginalPrice * 100, 1)}% OFF";
        }
    }
}
